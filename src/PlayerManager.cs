/*
 * Per-player network controller for a Mirror card game. The server spawns ten cards for the
 * requesting client, and each client's copy of this component files them under its own or the
 * enemy area according to authority. Card data comes from the server's GameManager as numbers, and
 * each client resolves them through its local Database. OK-button confirmations are stored on
 * GameManager, and when both players have confirmed, clients flip the enemy drop zone's card.
 * CmdDealCards must run before CmdCargarCartasEnLaMano, whose RPC indexes the lists that dealing
 * fills.
 */
using System.Collections.Generic;
using UnityEngine;
using Mirror;
using UnityEngine.UI;

public class PlayerManager : NetworkBehaviour
{
    public GameObject Canvas;
    public GameObject Card;
    public GameObject PlayerArea;
    public GameObject EnemyArea;
    public GameObject DropZone;
    public GameObject DropZoneEnemy;
    public GameObject gameManager;
    public Database db;
    public GameObject cartaJugadaRival;
    List<Carta> mano = new List<Carta>();
    public override void OnStartClient()
    {
        base.OnStartClient();
        Canvas = GameObject.Find("Main Canvas");
        PlayerArea = GameObject.Find("PlayerArea");
        EnemyArea = GameObject.Find("EnemyArea");
        DropZone = GameObject.Find("DropZone");
        DropZoneEnemy = GameObject.Find("DropZoneEnemy");
        db = new Database(Application.dataPath);
    }
    [Server]
    public override void OnStartServer()
    {
        base.OnStartServer();
        gameManager = GameObject.Find("GameManager");
    }
    /// <summary>
    /// Filled per client in spawn order by RpcShowCard "Dealt"; the index i sent to RpcCargarMano
    /// refers to these positions.
    /// </summary>
    List<GameObject> cards = new List<GameObject>();
    List<GameObject> cardsEnemigo = new List<GameObject>();

    [Command]
    public void CmdDealCards()
    {
        for (int i = 0; i < 10; ++i)
        {
            GameObject card = Instantiate(Card, new Vector2(0, 0), Quaternion.identity);
            // Spawning with the caller's connection gives that client authority over the card.
            NetworkServer.Spawn(card, connectionToClient);
            RpcShowCard(card, "Dealt");
        }
    }
    
    [Command]
    public void CmdCargarCartasEnLaMano()
    {
        if (gameManager != null)
        {
            // Needs at least ten entries, or mano[i] throws.
            mano = gameManager.GetComponent<GameManager>().getCartas();
            for (int i = 0; i < 10; ++i)
            {
                RpcCargarMano(mano[i].getNumero(), i);
            }
            mano.Clear();
        }
    }

    [ClientRpc]
    private void RpcCargarMano(string numeroDePkmn, int pos)
    { 
        Carta carta = db.findPokemon(numeroDePkmn);

        // On the dealing player's client this object's cards holds the ten cards, while on the
        // other client they sit in cardsEnemigo, so whichever list was filled receives the data.
        if (cards.Count != 0)
        {
            cards[pos].GetComponent<CardHandler>().setCarta(carta);
            cards[pos].GetComponent<CardHandler>().setInfo();
        }
        else
        {
            cardsEnemigo[pos].GetComponent<CardHandler>().setCarta(carta);
            cardsEnemigo[pos].GetComponent<CardHandler>().setInfo();
        }
    }

    [Command]
    public void CmdPlayCard(GameObject card)
    {
        RpcShowCard(card, "Played");
    }
    
    [Command]
    public void CmdMoveCard(GameObject card)
    {
        RpcShowCard(card, "Moved");
    }
    [Command]
    public void CmdBotonOkPresionado(bool valor, bool soyHost)
    {
        if (isServer)
        {
            // Host status is worked out on the server by comparing the sender's connection with
            // the server's local connection.
            ServerSetearConfirmaciones(valor, connectionToClient == NetworkServer.localConnection);
        }
    }
    [Command]
    public void CmdConfirmacionDoble(bool quiereJugar, bool quiereJugarRival)
    {
        RpcConfirmacionDoble(quiereJugar, quiereJugarRival);
    }

    [Server]
    void ServerSetearConfirmaciones(bool valor, bool soyHost)
    {
        // GameManager keeps both players' flags, so each RPC sends the new value together with the
        // other player's stored one, e.g. host true with rival still false does not flip.
        GameManager gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        if (soyHost)
        {
            gameManager.setOk(valor);
            RpcConfirmacionDoble(valor, gameManager.getQuiereJugarRival());
        }
        else
        {
            gameManager.setOkRival(valor);
            RpcConfirmacionDoble(gameManager.getQuiereJugar(), valor);
        }
    }

    [ClientRpc]
    void RpcShowCard(GameObject card, string type)
    {
        if (type == "Dealt")
        {
            if (hasAuthority)
            {
                cards.Add(card);
                card.transform.SetParent(PlayerArea.transform, false);
            }
            else
            {
                cardsEnemigo.Add(card);
                card.transform.SetParent(EnemyArea.transform, false);
            }
        }
        
        if (type == "Played")
        {
            // Only non-owning clients reparent the card here, into the enemy drop zone; the
            // owner's view is left unchanged.
            if (!hasAuthority)
            {
                card.transform.SetParent(DropZoneEnemy.transform, false);
            }
        }

        if (type == "Moved")
        {
            if (!hasAuthority)
            {
                card.transform.SetParent(EnemyArea.transform, false);
            }
        }
    }

    [ClientRpc]
    public void RpcConfirmacionDoble(bool quiereJugar, bool quiereJugarRival)
    {
        // Requires DropZoneEnemy to have at least one child when both flags are true, otherwise
        // GetChild(0) throws.
        if (quiereJugar && quiereJugarRival)
        {
            if (hasAuthority)
            {
                DropZoneEnemy.transform.GetChild(0).GetComponent<CardFlipper>().Flip();
            }
            else
            {
                DropZoneEnemy.transform.GetChild(0).GetComponent<CardFlipper>().Flip();
            }
        }
    }
    [Command]
    public void CmdTargetSelfCard()
    {
        TargetSelfCard();
    }

    [Command]
    public void CmdTargetOtherCard(GameObject target)
    {
        NetworkIdentity identity = target.GetComponent<NetworkIdentity>();
        // The card's connectionToClient is its owner, set when CmdDealCards spawned it, so the
        // TargetRpc reaches the player whose card was clicked.
        TargetOtherCard(identity.connectionToClient);
    }

    [TargetRpc]
    void TargetSelfCard()
    {
    }

    [TargetRpc]
    void TargetOtherCard(NetworkConnection target)
    {
        // this method is passed the NetworkConnection of the player whose card was clicked
    }
    [Command] 
    public void CmdIncrementClick(GameObject card)
    {
        RpcIncrementClick(card);
    }

    [ClientRpc]
    void RpcIncrementClick(GameObject card)
    {
        IncrementClick myClick = card.GetComponent<IncrementClick>();
        // Runs on every client, each adding one to its own copy's NumberOfClicks.
        myClick.NetworkNumberOfClicks = myClick.NumberOfClicks + 1;
    }
}
