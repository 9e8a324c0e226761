// Plays the host's part that Unity's scene and Mirror's network manager play in the game: builds the
// objects the scripts find by name, the card and player prefabs, starts the host with two players and
// passes on clicks and drags.
using System.Linq;
using Mirror;
using UnityEngine;
using UnityEngine.UI;

public class Escena
{
    public GameObject canvas, areaJugador, areaEnemigo, dropZone, dropZoneEnemigo, descarte, mano;
    public GameObject gameManager, botonRobar, botonConfirmar, consola, prefabCarta, prefabJugador;
    public PlayerManager jugador, rival;

    public Escena()
    {
        foreach (GameObject go in Object.FindObjectsOfType<GameObject>()) Object.Destroy(go);

        canvas = new GameObject("Main Canvas");
        areaJugador = objeto("PlayerArea", canvas);
        areaEnemigo = objeto("EnemyArea", canvas);
        dropZone = zona("DropZone", 1);
        dropZoneEnemigo = objeto("DropZoneEnemy", canvas);
        descarte = zona("Descarte", 10);
        mano = zona("Mano", 6);
        gameManager = objeto("GameManager", null);
        gameManager.AddComponent<GameManager>();
        botonRobar = objeto("DrawButton", canvas);
        botonRobar.AddComponent<DrawCards>();
        botonConfirmar = objeto("ConfirmButton", canvas);
        botonConfirmar.AddComponent<Image>();
        botonConfirmar.AddComponent<Logica>();
        botonConfirmar.AddComponent<ConfirmScript>();
        consola = objeto("DebugLog", null);
        consola.AddComponent<DebugLogDisplay>();

        prefabCarta = new GameObject("Card");
        prefabCarta.AddComponent<NetworkIdentity>();
        prefabCarta.AddComponent<Image>();
        prefabCarta.AddComponent<CardHandler>();
        prefabCarta.AddComponent<DragDrop>();
        prefabCarta.AddComponent<CardFlipper>();
        prefabCarta.AddComponent<TargetClick>();
        prefabCarta.AddComponent<IncrementClick>();
        // Children in the order in which CardHandler and CardFlipper index them.
        hijo<Image>("Fondo", prefabCarta);
        hijo<Image>("Dibujo", prefabCarta);
        hijo<Text>("Nombre", prefabCarta);
        hijo<Text>("Precio", prefabCarta);
        hijo<Image>("Tipo", prefabCarta);
        objeto("IconoVida", prefabCarta);
        hijo<Text>("Vida", prefabCarta);
        objeto("IconoVelocidad", prefabCarta);
        hijo<Text>("Velocidad", prefabCarta);
        hijo<Text>("Evoluciones", prefabCarta);
        for (int i = 1; i <= 2; i++)
        {
            GameObject ataque = hijo<Image>("Ataque" + i, prefabCarta);
            hijo<Text>("Nombre", ataque);
            hijo<Image>("Tipo", ataque);
            hijo<Text>("Danio", ataque);
        }
        hijo<Image>("Dorso", prefabCarta);
        hijo<Image>("DorsoMarco", prefabCarta);

        prefabJugador = new GameObject("Player");
        prefabJugador.AddComponent<NetworkIdentity>();
        prefabJugador.AddComponent<PlayerManager>().Card = prefabCarta;
        jugador = conectar(NetworkServer.localConnection);
        rival = conectar(new NetworkConnection());
    }

    private static GameObject objeto(string nombre, GameObject padre)
    {
        GameObject go = new GameObject(nombre);
        if (padre != null) go.transform.SetParent(padre.transform, false);
        return go;
    }

    private static GameObject hijo<T>(string nombre, GameObject padre) where T : Component, new()
    {
        GameObject go = objeto(nombre, padre);
        go.AddComponent<T>();
        return go;
    }

    private GameObject zona(string nombre, int cantMaxSoportada)
    {
        GameObject go = objeto(nombre, canvas);
        go.AddComponent<DropZoneHandler>().cantMaxSoportada = cantMaxSoportada;
        return go;
    }

    private PlayerManager conectar(NetworkConnection conexion)
    {
        GameObject go = Object.Instantiate(prefabJugador, new Vector2(0, 0), Quaternion.identity);
        NetworkServer.AddPlayerForConnection(conexion, go);
        return go.GetComponent<PlayerManager>();
    }

    /// <summary>The host clicks Draw, and the rival's client sends its two deal commands.</summary>
    public void robar()
    {
        botonRobar.GetComponent<DrawCards>().OnClick();
        rival.CmdDealCards();
        rival.CmdCargarCartasEnLaMano();
    }

    /// <summary>Drags a card to x and drops it over zona, or over no zone when zona is null.</summary>
    public static void arrastrar(GameObject carta, GameObject zona, float x)
    {
        carta.SendMessage("Start");
        carta.GetComponent<DragDrop>().StartDrag();
        Input.mousePosition = new Vector3(x, 0, 0);
        carta.SendMessage("Update");
        carta.SendMessage("OnCollisionExit2D", new Collision2D(null));
        if (zona != null) carta.SendMessage("OnCollisionEnter2D", new Collision2D(zona));
        carta.GetComponent<DragDrop>().EndDrag();
    }

    public static Carta carta(GameObject go) => go.GetComponent<CardHandler>().getCarta();

    /// <summary>The cards in a zone, and the host's first card in PlayerArea that is a first-stage card, which pays full price.</summary>
    public static GameObject[] cartas(GameObject zona) => Enumerable.Range(0, zona.transform.childCount).Select(i => zona.transform.GetChild(i).gameObject).ToArray();
    public GameObject primeraEtapa() => cartas(areaJugador).First(c => carta(c).getEv1() == "" || carta(c).getEv1() == carta(c).getNombre());

    /// <summary>What the screen shows of a zone: each card's name and price as its Texts show them.</summary>
    public static string mostrar(GameObject zona)
    {
        return zona.name + ":" + string.Concat(cartas(zona).Select(c => " " + c.transform.GetChild(2).GetComponent<Text>().text + " (" + c.transform.GetChild(3).GetComponent<Text>().text + ")"));
    }
}
