/*
 * Sends a click on a card through the local player's PlayerManager, as a self-target or
 * other-target command depending on whether this client owns the card.
 */
using Mirror;
using UnityEngine.EventSystems;

public class TargetClick : NetworkBehaviour
{
    public PlayerManager PlayerManager;

    public void OnTargetClick()
    {
        NetworkIdentity localPlayerNetIdentity = NetworkClient.connection.identity;
        PlayerManager = localPlayerNetIdentity.GetComponent<PlayerManager>();

        if(hasAuthority)
        {
            PlayerManager.CmdTargetSelfCard();
        }else
        {
            PlayerManager.CmdTargetOtherCard(gameObject);
        }
    }
}
