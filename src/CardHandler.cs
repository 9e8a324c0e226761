using UnityEngine;
using UnityEngine.UI;
using Mirror;

/// <summary>
/// Binds a Carta to the card prefab. setInfo depends on the prefab's fixed child order.
/// </summary>
public class CardHandler : NetworkBehaviour
{
    public Carta carta;

    public void setCarta(Carta c)
    {
        this.carta = c;
    }

    /// <summary>
    /// setCarta must run first. Sprites load from Resources by card number and by type name, and a
    /// missing file leaves a null sprite instead of raising an error.
    /// </summary>
    public void setInfo() //Para setear la info de la carta en el prefab
    {

        Sprite pokemon = Resources.Load<Sprite>("Pokemons/"+carta.getNumero());
        gameObject.transform.GetChild(1).GetComponent<Image>().sprite = pokemon;

        gameObject.transform.GetChild(2).GetComponent<Text>().text = carta.getNombre();

        gameObject.transform.GetChild(3).GetComponent<Text>().text = carta.getPrecio().ToString();

        Sprite tipo = Resources.Load<Sprite>("Tipos/"+carta.getTipo());
        gameObject.transform.GetChild(4).GetComponent<Image>().sprite = tipo;

        gameObject.transform.GetChild(6).GetComponent<Text>().text = carta.getVida().ToString();

        gameObject.transform.GetChild(8).GetComponent<Text>().text = carta.getVelocidad().ToString();
        
        //ACOMODO EVOLUCIONES
        string evolucion = carta.getEvoluciones();
        
        // This is empty when the card has no second evolution stage, as Carta.getEvoluciones
        // returns.
        gameObject.transform.GetChild(9).GetComponent<Text>().text = evolucion;

        //COMPLETO EL PRIMER AREA DE ATAQUE
        gameObject.transform.GetChild(10).transform.GetChild(0).GetComponent<Text>().text = carta.getAtaque1().getNombre(); //Carga el nombre del primer ataque
        // Placeholder attacks have an empty type, so the prefab's icon is left unchanged for them.
        // Their damage still shows as 0.
        if (carta.getAtaque1().getTipo() != "")
        {
            Sprite tipoAtaque1 = Resources.Load<Sprite>("Tipos/" + carta.getAtaque1().getTipo());
            gameObject.transform.GetChild(10).GetChild(1).GetComponent<Image>().sprite = tipoAtaque1;   
        }

        gameObject.transform.GetChild(10).transform.GetChild(2).GetComponent<Text>().text = carta.getAtaque1().getDanio().ToString() ; //Carga el daño del primer ataque;

        //COMPLETO EL SEGUNDO ÁREA DEL ATAQUE
        gameObject.transform.GetChild(11).transform.GetChild(0).GetComponent<Text>().text = carta.getAtaque2().getNombre(); //Carga el nombre del segundo ataque
        if (carta.getAtaque2().getTipo() != "")
        {
            Sprite tipoAtaque2 = Resources.Load<Sprite>("Tipos/" + carta.getAtaque2().getTipo());
            gameObject.transform.GetChild(11).GetChild(1).GetComponent<Image>().sprite = tipoAtaque2;
        }
        gameObject.transform.GetChild(11).transform.GetChild(2).GetComponent<Text>().text = carta.getAtaque2().getDanio().ToString(); //Carga el daño del segundo ataque;

    }

    public Carta getCarta()
    {
        return this.carta;
    }
}
