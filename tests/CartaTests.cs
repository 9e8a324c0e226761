using UnityEngine;
using Xunit;

// The scene, the Mirror replacement and the Unity stand-in are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CartaTests
{
    private static Carta linea(string ev1, string ev2, string ev3) => new Carta("1", "C", 1, "Normal", 1, 1, null, null, ev1, ev2, ev3, new Color());

    [Fact]
    public void getEvolucionesMuestraLaLineaDeDosOTresEtapas()
    {
        Assert.Equal("A->B->C", linea("A", "B", "C").getEvoluciones());
        Assert.Equal("A->B", linea("A", "B", "").getEvoluciones());
        Assert.Equal("", linea("A", "", "").getEvoluciones());
        Assert.Equal("", linea("", "", "").getEvoluciones());
    }
}
