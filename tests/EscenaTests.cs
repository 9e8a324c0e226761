using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EscenaTests
{
    private readonly Escena escena = new Escena();

    private static string texto(GameObject carta, int hijo) => carta.transform.GetChild(hijo).GetComponent<Text>().text;
    private static float alfa(GameObject go) => go.GetComponent<Image>().color.a;

    [Fact]
    public void robarLlenaLasCarasDeAmbasManos()
    {
        escena.robar();
        GameObject[] rivales = Escena.cartas(escena.areaEnemigo);
        GameObject[] todas = Escena.cartas(escena.areaJugador).Concat(rivales).ToArray();
        Assert.Equal((10, 10), (Escena.cartas(escena.areaJugador).Length, rivales.Length));
        Assert.Equal(20, todas.Select(c => texto(c, 2)).Distinct().Count());
        foreach (GameObject c in todas)
        {
            Assert.Equal(Escena.carta(c).getNombre(), texto(c, 2));
            Assert.Equal(Escena.carta(c).getPrecio().ToString(), texto(c, 3));
            Assert.NotNull(c.transform.GetChild(1).GetComponent<Image>().sprite);
        }
        Assert.Null(GameObject.Find("DrawButton"));
    }

    [Fact]
    public void arrastrarYSoltar()
    {
        escena.robar();
        GameObject[] cartas = Escena.cartas(escena.areaJugador);
        Escena.arrastrar(cartas[0], escena.dropZone, 0);
        Escena.arrastrar(cartas[1], escena.dropZone, 0);
        Assert.Same(escena.dropZone.transform, cartas[0].transform.parent);
        Assert.Same(escena.areaJugador.transform, cartas[1].transform.parent);

        Escena.arrastrar(cartas[2], null, 50);
        Assert.Same(escena.areaJugador.transform, cartas[2].transform.parent);

        // In a zone the card goes before the first card right of the pointer.
        Escena.arrastrar(cartas[3], escena.mano, 10);
        Escena.arrastrar(cartas[4], escena.mano, 5);
        Assert.Same(cartas[4].transform, escena.mano.transform.GetChild(0));

        GameObject deRival = escena.areaEnemigo.transform.GetChild(0).gameObject;
        Escena.arrastrar(deRival, escena.mano, 0);
        Assert.Same(escena.areaEnemigo.transform, deRival.transform.parent);
        escena.rival.CmdPlayCard(deRival);
        Assert.Same(escena.dropZoneEnemigo.transform, deRival.transform.parent);
    }

    [Fact]
    public void confirmarPideCartaJugadaYPagoExacto()
    {
        escena.robar();
        ConfirmScript boton = escena.botonConfirmar.GetComponent<ConfirmScript>();
        GameManager gameManager = escena.gameManager.GetComponent<GameManager>();
        boton.OnClick();
        Assert.False(gameManager.getQuiereJugar());

        GameObject jugada = escena.primeraEtapa();
        GameObject[] otras = Escena.cartas(escena.areaJugador).Where(c => c != jugada).ToArray();
        Escena.arrastrar(jugada, escena.dropZone, 0);
        for (int i = 0; i <= Escena.carta(jugada).getPrecio(); i++) Escena.arrastrar(otras[i], escena.descarte, 0);
        boton.OnClick();
        Assert.False(gameManager.getQuiereJugar());

        Escena.arrastrar(otras[0], escena.mano, 0);
        boton.OnClick();
        Assert.Equal((true, 1f), (gameManager.getQuiereJugar(), alfa(escena.botonConfirmar)));
        boton.OnClick();
        Assert.Equal((false, 0f), (gameManager.getQuiereJugar(), alfa(escena.botonConfirmar)));
        boton.OnClick();

        GameObject deRival = escena.areaEnemigo.transform.GetChild(0).gameObject;
        escena.rival.CmdPlayCard(deRival);
        Assert.Equal(1f, alfa(deRival.transform.GetChild(12).gameObject));
        escena.rival.CmdBotonOkPresionado(true, false);
        Assert.True(gameManager.getQuiereJugarRival());
        Assert.Equal(0f, alfa(deRival.transform.GetChild(12).gameObject));
        Assert.Equal(0f, alfa(deRival.transform.GetChild(13).gameObject));
        deRival.GetComponent<CardFlipper>().Flip();
        Assert.Equal((1f, 1f), (alfa(deRival.transform.GetChild(12).gameObject), alfa(deRival.transform.GetChild(13).gameObject)));
    }

    [Fact]
    public void hacerDescuentosPorEtapasAnterioresEnElDescarte()
    {
        Database db = escena.gameManager.GetComponent<GameManager>().db;
        foreach (string numero in new[] { "1", "1", "2" })
        {
            GameObject carta = Object.Instantiate(escena.prefabCarta, new Vector2(0, 0), Quaternion.identity);
            carta.GetComponent<CardHandler>().setCarta(db.findPokemon(numero));
            carta.transform.SetParent(escena.descarte.transform, false);
        }
        Logica logica = escena.botonConfirmar.GetComponent<Logica>();
        Assert.Equal(0, logica.hacerDescuentos(db.findPokemon("2")));
        Assert.Equal(0, logica.hacerDescuentos(db.findPokemon("3")));
        Assert.Equal(1, logica.hacerDescuentos(db.findPokemon("1")));
        Assert.Equal(2, logica.hacerDescuentos(db.findPokemon("5")));
    }

    [Fact]
    public void cadaClicSumaUno()
    {
        escena.robar();
        GameObject carta = Escena.cartas(escena.areaJugador)[0];
        escena.jugador.CmdIncrementClick(carta);
        escena.jugador.CmdIncrementClick(carta);
        Assert.Equal(2, carta.GetComponent<IncrementClick>().NumberOfClicks);
    }

    [Fact]
    public void debugLogDisplayGuardaElUltimoMensaje()
    {
        DebugLogDisplay display = escena.consola.GetComponent<DebugLogDisplay>();
        Debug.Log("uno");
        Debug.Log("dos");
        Assert.Equal("dos", display.output);
        Assert.Contains("debugLogDisplayGuardaElUltimoMensaje", display.stack);
        Object.Destroy(escena.consola);
        Debug.Log("tres");
        Assert.Equal("dos", display.output);
    }
}
