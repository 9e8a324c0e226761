using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class DatabaseTests
{
    private readonly Database db = new Database(Application.dataPath);

    [Fact]
    public void cargaElSetYRepartedosManosDeDiez()
    {
        Assert.Equal(20, db.cartasDos.Count);
        Assert.Equal(12, db.ataquesEsp.Count);
        Assert.Equal(7, db.tablaTipos.Count);

        Carta chispon = db.findPokemon("2");
        Assert.Equal("Chispon", chispon.getNombre());
        Assert.Equal("Chispa", chispon.getAtaque1().getNombre());
        Assert.Equal(20, chispon.getAtaque1().getDanio());
        Assert.Equal("Rayo", chispon.getAtaque2().getNombre());
        Assert.Equal(40, chispon.getAtaque2().getDanio());
        Assert.Equal("Paralizar", chispon.getAtaque2().getHabilidad());
        Assert.True(chispon.getAtaque2().getAfecta());
        Assert.Equal("Chispin->Chispon->Chispazo", chispon.getEvoluciones());

        List<Carta> manos = db.cargarManoInicial().Concat(db.cargarManoInicial()).ToList();
        Assert.Equal(20, manos.Select(c => c.getNumero()).Distinct().Count());
        Assert.Empty(db.cartas);
        Assert.Throws<ArgumentOutOfRangeException>(() => db.cargarManoInicial());
    }

    [Fact]
    public void reglasDelCsv()
    {
        // A blank Parámetro puts the attack in both lists; one with an ability goes only into ataquesEsp.
        Assert.Contains(db.ataques, a => a.getNombre() == "Placaje");
        Assert.Contains(db.ataquesEsp, a => a.getNombre() == "Placaje");
        Assert.DoesNotContain(db.ataques, a => a.getNombre() == "Rayo");

        AtaqueEspecial absorber = db.findPokemon("4").getAtaque2();
        Assert.Equal("Curar", absorber.getHabilidad());
        Assert.False(absorber.getAfecta());

        // Gotin has no second attack: the placeholder stays.
        AtaqueEspecial ninguno = db.findPokemon("8").getAtaque2();
        Assert.Equal(("", "", 0), (ninguno.getNombre(), ninguno.getTipo(), ninguno.getDanio()));

        CSVReader csv = new CSVReader("");
        Assert.Equal(new Color(1, 1, 1, 1), csv.findColor("Hielo"));
        Assert.Equal(0f, csv.findColor("Fuego").a);
    }
}
