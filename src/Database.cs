/*
 * Builds all game data at construction. Attacks are loaded first, then the Pokémon file is read
 * twice into two independent lists, then the type table, and finally cartas is shuffled. cartas
 * serves as the deck that hands are drawn from, while cartasDos stays in file order for lookups by
 * number.
 */
using System.Collections.Generic;
using UnityEngine;

public class Database
{

    private CSVReader csv;

    public List<Carta> cartas = new List<Carta>();
    public List<Carta> cartasDos = new List<Carta>();
    public List<Ataque> ataques = new List<Ataque>();
    public List<AtaqueEspecial> ataquesEsp = new List<AtaqueEspecial>();
    public List<string[]> tablaTipos = new List<string[]>();
    public Database(string path)
    {


        csv = new CSVReader(path + @"/PokemónCard Set 1 - Ataques.csv");
        csv.cargarListaAtaques(ataques, ataquesEsp);

        csv = new CSVReader(path + @"/PokemónCard Set 1 - Pokemon.csv");
        csv.cargarListaPokemons(cartas, ataques, ataquesEsp);

        csv = new CSVReader(path + @"/PokemónCard Set 1 - Pokemon.csv");
        csv.cargarListaPokemons(cartasDos, ataques, ataquesEsp);

        csv = new CSVReader(path + @"/PokemónCard Set 1 - Tipos.csv");
        csv.cargarTablaTipos(tablaTipos);

        Shuffle();

        
    }

    /// <summary>
    /// Returns the first card in cartasDos whose number string equals n exactly, or null when none
    /// does.
    /// </summary>
    public Carta findPokemon(string n)
    {
        foreach(Carta c in cartasDos)
        {
            if (c.getNumero() == n) return c;
        }
        return null;
    }
    /// <summary>
    /// Fisher–Yates shuffle in place. For n from Count-1 down to 1 it swaps position n with a
    /// random index in 0..n, because the integer Random.Range excludes its upper bound.
    /// </summary>
    public void Shuffle()
    {
        int n = cartas.Count;

        while (n> 1)
        {
            n--;
            Carta temp;
            int k = UnityEngine.Random.Range(0, n + 1);
            temp = cartas[k];
            cartas[k] = cartas[n];
            cartas[n] = temp;
        }
    }

    /// <summary>
    /// Removes the first ten cards of cartas and returns them in order. With fewer than ten cards
    /// left, RemoveAt throws ArgumentOutOfRangeException.
    /// </summary>
    public List<Carta> cargarManoInicial()
    {
        List<Carta> mano = new List<Carta>();
        for(int i = 0; i < 10; i++)
        {
            mano.Add(cartas[0]);
            cartas.RemoveAt(0);
        }

        return mano;
    }

}
