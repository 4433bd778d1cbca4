namespace DaneKolDoZestBlok
{
    //w tej strukturze przechowywany jest 1 atrybut
    //Name - tylko dekoracyjnie
    //Wartosc - Klucz. Jezeli na pionie występuje atrybut to w tym miejscu jest wartość będąca kluczem wyszukiwania podanej wartosći
    //np. ID=99 oznacza, ze z atrybutu o ID 99 mam wyciągnąć wartość
    //a informacja o tym, ze szukam wartosci atrybutu o ID 99 na pionie znajduje się w obiekcie Column w klasie eTypDanychWKolumnie - wartość atrybut lub formula
    //i nazwie tego atrybutu.
    public class Atrybut
    {
        /// <summary>
        /// Name is kept by WybranyAtrybut in Column as NazwaAtrybutu when an attribute is chosen,
        /// so it should be set before assigning.
        /// </summary>
        public string Name { get; set; }
        public string Wartosc { get; set; }
        public string IDAtrybutu { get; set; }
    }
}
