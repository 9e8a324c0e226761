using Mirror;
using UnityEngine;
using UnityEngine.UI;

public class ConfirmScript : NetworkBehaviour
{
    private Logica logica;
    private bool valor;

    private void Awake()
    {
        logica = gameObject.GetComponent<Logica>();
    }

    /// <summary>
    /// Each valid click flips valor and the button's visibility. It then sends the new state
    /// together with whether this client is also the host.
    /// </summary>
    public void OnClick()
    {
        //Comprobar que antes se jugo una carta, y que se puede pagar
        
        if (logica.cartaJugada() && logica.puedePagarla())
        {
            //Dejar de mostrar btn confirmar
            if (valor)
            {
                gameObject.GetComponent<Image>().color = new Color32(255, 255, 225, 0);

            }
            else
            {
                gameObject.GetComponent<Image>().color = new Color32(255, 255, 225, 255);

            }
            valor = !valor;
            NetworkClient.localPlayer.gameObject.GetComponent<PlayerManager>().CmdBotonOkPresionado(valor, NetworkClient.isHostClient);

        }
    }
}
