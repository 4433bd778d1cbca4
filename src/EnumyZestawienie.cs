using System;

namespace DaneKolDoZestBlok
{
    public enum ColumnId
    {
        /// <summary>
        /// Numbering starts at 1, giving Column1 = 1 through Column16 = 16; zero is not a named
        /// value.
        /// </summary>
        Column1 = 1, Column2, Column3, Column4, Column5, Column6, Column7, Column8, Column9, Column10, Column11, Column12, Column13, Column14, Column15, Column16
    }
    public enum eTypDanychWKolumnie
    {
        RowNumber,  //zwraca numer lp pionu
        Atrybut,    //odczytuje z danego atrybutu wartość
        Formula     //zwraca wynik formuly      
    }

    public enum VariableType
    {
        Integer,
        String,
        Double,

    }

    public enum eKierunekSortowania
    {
        /// <summary>
        /// Columns built with the parameter constructor default to Malejacy.
        /// </summary>
        Rosnacy, Malejacy
    }
}
