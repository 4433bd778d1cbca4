/*
 * Builds a column set with two attributes and one column for each eTypDanychWKolumnie value, then
 * turns the third column into an attribute column the way an editor would. It saves the set to the
 * XML file named by the first argument, reads it back and prints each column's state. It then
 * sends the loaded set through XML text and back, and prints the four saved registry settings.
 */
using System;
using System.Collections.Generic;

namespace DaneKolDoZestBlok.Example
{
    // The library's example: a caller's part, as the CAD tool's windows would do it.
    class Program
    {
        static void Main(string[] args)
        {
            var zestaw = new KolekcjaKolumn();
            zestaw.LstAtrybutow.Add(new Atrybut { Name = "Wysokosc", Wartosc = "ID=99", IDAtrybutu = "99" });
            zestaw.LstAtrybutow.Add(new Atrybut { Name = "Opis", Wartosc = "ID=12", IDAtrybutu = "12" });
            var wartosci = new List<string> { "10", "20" };
            int nr = 1;
            // Each enum value gets one column, numbered from 1 in enum order, with the same
            // formula and attribute name; the constructor decides per type which of these the
            // column keeps.
            foreach (eTypDanychWKolumnie typ in Enum.GetValues(typeof(eTypDanychWKolumnie)))
            {
                var col = new Column(typ, VariableType.Integer, wartosci, "[Wysokosc]*2", "Wysokosc");
                col.ColumnId = (ColumnId)nr++;
                zestaw.ColumnList.Add(col);
            }

            // Edited as in a bound editor: the formula column becomes an attribute column.
            Column edytowana = zestaw.ColumnList[2];
            edytowana.TypDanychWKolumnie = eTypDanychWKolumnie.Atrybut;
            edytowana.WybranyAtrybut = zestaw.LstAtrybutow[1];

            // args[0] must be given, and the same path is written and then read, so the printed
            // values show only what survived the file.
            Serializer.SerializeObjectToXMLFile(zestaw, args[0]);
            var wczytany = Serializer.DeserializeXMLFileToObject<KolekcjaKolumn>(args[0]);
            foreach (Column c in wczytany.ColumnList)
                Console.WriteLine("{0}: {1}, {2}, atrybut '{3}', formula '{4}', sortowac {5}, mnoznik {6}, dokladnosc {7}",
                    c.ColumnId, c.TypDanychWKolumnie, c.VariableType, c.NazwaAtrybutu, c.Formula, c.CzySortowac, c.HasMultiplier, c.CzyDokladnosc);

            var serializer = new Serializer();
            // A text round trip of the already loaded set, to compare its column and attribute
            // counts with the file version.
            var zTekstu = serializer.Deserialize<KolekcjaKolumn>(serializer.Serialize(wczytany));
            Console.WriteLine("XML text back: {0} columns, {1} attributes", zTekstu.ColumnList.Count, zTekstu.LstAtrybutow.Count);

            Console.WriteLine("sciezkaDoPliku: {0}", Rejestry.CzytajSciezkeDoPlikuWRejestrach());
            Console.WriteLine("nazwaKolumny: {0}", Rejestry.CzytajNAzweKolumnyWRejestrach());
            Console.WriteLine("oknoTop: {0}", Rejestry.CzytajOKNOTopWRejestrach());
            Console.WriteLine("oknoLeft: {0}", Rejestry.CzytajOKNOLeftWRejestrach());
        }
    }
}
