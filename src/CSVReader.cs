/*
 * Loads the card game's data from comma-separated text files into lists the caller supplies:
 * attacks, Pokémon cards and a type table. Each CSVReader reads only the file passed to its
 * constructor, so one reader is needed per file. Every loader skips the first line as a header and
 * splits each later line on every comma. Card loading resolves attack names against lists that
 * cargarListaAtaques must already have filled, so attacks have to be loaded first.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;

class CSVReader
{
    private string path;

    public CSVReader(string ubicacion)
    {
        path = ubicacion;
    }

    /// <summary>
    /// Appends one Carta per data row to mazo. Rows need at least 17 fields because fields 14 to 16
    /// are read, and a shorter row throws IndexOutOfRangeException.
    /// </summary>
    public void cargarListaPokemons(List<Carta> mazo, List<Ataque> ataques, List<AtaqueEspecial> ataquesEsp)
    {   
        //Open CSV file to read
        using System.IO.StreamReader file = new System.IO.StreamReader(path);

        bool finalArchivo = false;
        //Skip header
        file.ReadLine();
        //Read CSV File

        while (!finalArchivo)
        {
            string lineOfText = file.ReadLine();
            // ReadLine returns null only at end of file, which ends the loop.
            if (lineOfText == null)
            {
                finalArchivo = true;
                break;
            }

            string[] toCreateCard = lineOfText.Split(new char[] { ',' });

            //Create Attributes to put in the card
            //Cast to int in case the number is empty
            int number = 0;

            string numero = toCreateCard[0];
            string nombre = toCreateCard[1];
            int precio;
            // A price, life or speed field that does not parse becomes 0; for example "" or "abc"
            // gives precio 0.
            if (int.TryParse(toCreateCard[2], out number))
            {
                precio = number;
            }
            else
            {
                precio = 0;
            }
            string tipo = toCreateCard[3];
            int vida;
            if (int.TryParse(toCreateCard[4], out number))
            {
                vida = number;
            }
            else
            {
                vida = 0;
            }
            int velocidad;
            if (int.TryParse(toCreateCard[5], out number))
            {
                velocidad = number;
            }
            else
            {
                velocidad = 0;
            }

            // Only fields 6 and 9 name the attacks, and fields 7, 8 and 10 to 13 are not read.
            string atq1 = toCreateCard[6];
            string atq2 = toCreateCard[9];
            string ev1 = toCreateCard[14];
            string ev2 = toCreateCard[15];
            string ev3 = toCreateCard[16];

            // These placeholders, with empty name and type and 0 damage, stay on the card when no
            // attack matches the named column.
            Ataque attack1 = new Ataque("", "", 0);
            AtaqueEspecial attack2 = new AtaqueEspecial("", "", 0, "", false);
            // The loop never breaks, so if several attacks share a name the last one in the list
            // wins. The card stores a reference to that shared Ataque object.
            foreach (Ataque at in ataques)
            {
                if (at.getNombre() == atq1)
                {
                    attack1 = at;
                }
            }

            // The second attack is searched only in the special list, which cargarListaAtaques
            // fills with every attack, plain ones included.
            foreach (AtaqueEspecial aesp in ataquesEsp)
            {
                if (aesp.getNombre() == atq2)
                {
                    attack2 = aesp;
                }
            }

            Color color = findColor(tipo);

            Carta carta = new Carta(numero, nombre, precio, tipo, vida, velocidad, attack1, attack2,ev1,ev2,ev3, color);
            mazo.Add(carta);

        }


    }

    /// <summary>
    /// Maps a type name to its card color by exact, case-sensitive match. Each matched color has
    /// alpha 0, so it is fully transparent unless the caller changes alpha. An unknown type returns
    /// opaque white.
    /// </summary>
    public Color findColor(string tipo)
    {
        float a = 0f;
        Color color = new Color(1f, 1f, 1f, 1f);

        if (tipo == "Fuego") color = new Color(0.909803927f, 0.364705890f, 0.0156862754454f, a);
        if (tipo == "Planta") color = new Color(0.4392157f, 0.8784314f, 0.0f, a);
        if (tipo == "Agua") color = new Color(0.40784314f, 0.5647059f, 0.94117647058f, a);
        if (tipo == "Normal") color = new Color(0.82745098f, 0.82745098f, 0.827450980392f, a);
        if (tipo == "Lucha") color = new Color(0.80784315f, 0.25882354f, 0.34117648f, a);
        if (tipo == "Psiquico") color = new Color(0.8f, 0.5019608f, 0.858823539f, a);
        if (tipo == "Fantasma") color = new Color(0.44705883f, 0.31764707f, 0.70980394f, a);
        if (tipo == "Volador") color = new Color(0.988235294f, 0.93333334f, 0.9490196f, a);
        if (tipo == "Tierra") color = new Color(0.611764731154f, 0.4f, 0.2666666860f, a);
        if (tipo == "Electrico") color = new Color(1, .968627450f, .368627450980f, a);

        return color;
    }

    /// <summary>
    /// Fills both attack lists from the attack file, where field 2 becomes damage, or 0 when it
    /// does not parse.
    /// </summary>
    public void cargarListaAtaques(List<Ataque> ataques, List<AtaqueEspecial> ataquesEsp)
    {
        //Open CSV file to read
        using System.IO.StreamReader file = new System.IO.StreamReader(path);

        bool finalArchivo = false;
        //Skip header
        file.ReadLine();
        //Read CSV File

        while (!finalArchivo)
        {
            string lineOfText = file.ReadLine();
            if (lineOfText == null)
            {
                finalArchivo = true;
                break;
            }

            string[] toCreateCard = lineOfText.Split(new char[] { ',' });



            // "Nombre, Tipo, Daño, Parámetro, AfectaPokemon"
            //   0       1     2    3      4     


            //Cast to int in case the number is empty
            int number = 0;

            string nombre = toCreateCard[0];
            string tipo = toCreateCard[1];
            int danio;
            if (int.TryParse(toCreateCard[2], out number))
            {
                danio = number;
            }
            else
            {
                danio = 0;
            }

            // When either the parameter or the target column is empty, the attack is plain. It
            // goes into ataques and also into ataquesEsp with no ability and afecta false, so a
            // card's second attack can still be found by name.
            if (toCreateCard[3] == "" || toCreateCard[4] == "")
            {
                Ataque atq = new Ataque(nombre, tipo, danio);
                ataques.Add(atq);
                AtaqueEspecial atqEsp = new AtaqueEspecial(nombre, tipo, danio, "", false);
                ataquesEsp.Add(atqEsp);
            }
            else
            {
                string parametro = toCreateCard[3];
                bool afecta;
                // Only the exact text "Mi" gives afecta false, and any other non-empty value gives
                // true.
                if (toCreateCard[4] == "Mi") afecta = false;
                else afecta = true;

                AtaqueEspecial atqEsp = new AtaqueEspecial(nombre, tipo, danio, parametro, afecta);
                ataquesEsp.Add(atqEsp);
            }

        }
    }

    /// <summary>
    /// Stores each row of the type file as a three-element array: the type, the type it is weak to,
    /// and an ability. Fields past the third are dropped.
    /// </summary>
    public void cargarTablaTipos(List<string[]> tablaTipos)
    {
        using System.IO.StreamReader file = new System.IO.StreamReader(path);

        bool finalArchivo = false;
        //Skip header
        file.ReadLine();
        //Read CSV File

        while (!finalArchivo)
        {
            //For each line. 
            string lineOfText = file.ReadLine();
            if (lineOfText == null)
            {
                finalArchivo = true;
                break;
            }

            string[] toCreateCard = lineOfText.Split(new char[] { ',' });



            // "Tipo, TipoDebilidad, Habilidad"
            //   0       1     2  


            string tipo = toCreateCard[0];
            string tipoDebilidad = toCreateCard[1];
            string habilidad = toCreateCard[2];

            string[] fsetDebil = { tipo, tipoDebilidad, habilidad };

            //Put set in the list
            tablaTipos.Add(fsetDebil);


        }
    }
}
