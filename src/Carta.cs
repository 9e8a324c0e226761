/*
 * Holds one card's data as loaded from the Pokémon file: number, name, price, type, life, speed,
 * two attacks, up to three evolution names and a display color. Values are set only by the full
 * constructor and read through getters. The parameterless constructor leaves the strings and
 * attacks null and the numbers zero.
 */
using UnityEngine;

public class Carta
{
    private string numero;
    private string nombre;
    private int precio;
    private string tipo;
    private int vida;
    private int velocidad;

    /// <summary>
    /// These are references to the attack objects in the lists built by CSVReader, shared with
    /// every card that names the same attack.
    /// </summary>
    private Ataque ataque1;
    private AtaqueEspecial ataque2;
    private string ev1;
    private string ev2;
    private string ev3;
    private Color color;


    public Carta()
    {
    }

    public Carta(string numero, string nombre, int precio, string tipo, int vida, int velocidad, Ataque ataque1, AtaqueEspecial ataque2, string ev1, string ev2, string ev3, Color color)
    {
        this.numero = numero;
        this.nombre = nombre;
        this.precio = precio;
        this.tipo = tipo;
        this.vida = vida;
        this.velocidad = velocidad;
        this.ataque1 = ataque1;
        this.ataque2 = ataque2;

        this.ev1 = ev1;
        this.ev2 = ev2;
        this.ev3 = ev3;

        this.color = color;
    }

    public void imprimirTodo()
    {
        Debug.Log("numero: " + numero);
        Debug.Log("nombre: " + nombre);
        Debug.Log("precio: " + precio);
        Debug.Log("tipo: " + tipo);
        Debug.Log("vida: " + vida);
        Debug.Log("vel: " + velocidad);
        // Ataque does not override ToString, so these two lines log the attack's type name rather
        // than its fields.
        Debug.Log("ataque1: " + ataque1);
        Debug.Log("at2: " + ataque2);
        Debug.Log("ev1: " + ev1);
        Debug.Log("ev2: " + ev2);
        Debug.Log("ev3" + ev3);
    }

    //GETTERS
    public string getNumero()
    {
        return numero;
    }

    public string getNombre()
    {
        return nombre;
    }

    public int getPrecio()
    {
        return precio;
    }


    public string getTipo()
    {
        return tipo;
    }

    public int getVida()
    {
        return vida;
    }

    public int getVelocidad()
    {
        return velocidad;
    }

    public string getEv1()
    {
        return ev1;
    }

    public string getEv2()
    {
        return ev2;
    }

    public string getEv3()
    {
        return ev3;
    }

    /// <summary>
    /// Builds the evolution chain shown on the card. With ev1 "A", ev2 "B" and ev3 "C" the result
    /// is "A-&gt;B-&gt;C". With ev3 empty it is "A-&gt;B". With ev2 also empty it is "", even when
    /// ev1 is set.
    /// </summary>
    public string getEvoluciones()
    {
        if (ev3 != "")
        {

            return ev1 + "->" + ev2 + "->" + ev3;
        }

        if (ev2 != "")
        {
            return ev1 + "->" + ev2;
        }

        return "";
    }

    public Ataque getAtaque1()
    {
        return ataque1;
    }

    public AtaqueEspecial getAtaque2()
    {
        return ataque2;
    }

    public Color getColor()
    {
        return color;
    }
}
