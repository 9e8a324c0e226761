/*
 * Extends an attack with an ability text and a flag for whom it affects, plus a public
 * availability flag that starts true. Its imprimirTodo logs the base fields first, then the two
 * extra ones.
 */
using UnityEngine;

public class AtaqueEspecial : Ataque
{

    public bool ataqueDisponible;
    private string habilidad;
    private bool afecta;

    public AtaqueEspecial(string nombre, string tipo, int danio,string habilidad, bool afecta) : base(nombre, tipo, danio)
    {
        this.ataqueDisponible = true;
        this.habilidad = habilidad;
        this.afecta = afecta;
    }

    public override void imprimirTodo()
    {
        base.imprimirTodo();
        Debug.Log("habilidad: " + habilidad);
        Debug.Log("afecta: " + afecta);
    }

    //GETTERS
    public string getHabilidad()
    {
        return habilidad;
    }

    public bool getAfecta()
    {
        return afecta;
    }

      
}
