/*
 * Holds one attack's name, type and damage, fixed at construction and read through getters.
 * imprimirTodo is virtual so that AtaqueEspecial can log its own extra fields after these.
 */
using UnityEngine;

public class Ataque
{

    private string nombre;
    private string tipo;
    private int danio;

    public Ataque(string nombre, string tipo, int danio)
    {
        this.nombre = nombre;
        this.tipo = tipo;
        this.danio = danio;
    }

    public virtual void imprimirTodo()
    {
        Debug.Log("nombre: " + nombre);
        Debug.Log("tipo: " + tipo);
        Debug.Log("danio: " + danio);
    }

    //GETTERS
    public string getNombre()
    {
        return nombre;
    }

    public string getTipo()
    {
        return tipo;
    }

    public int getDanio()
    {
        return danio;
    }
}
