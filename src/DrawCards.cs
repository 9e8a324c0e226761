/*
 * Button handler that makes the local player's PlayerManager deal cards and then load them into
 * the hand, then destroys the button so it runs once.
 */
using Mirror;
using UnityEngine;
using UnityEngine.UI;

public class DrawCards : NetworkBehaviour
{
    public PlayerManager PlayerManager;
    public void OnClick()
    {
        
        this.PlayerManager = NetworkClient.localPlayer.gameObject.GetComponent<PlayerManager>();
        this.PlayerManager.CmdDealCards();
        this.PlayerManager.CmdCargarCartasEnLaMano();
        Destroy(this.gameObject);
    }

}
