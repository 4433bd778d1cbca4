/*
 * Tests the static file methods of Serializer and its instance string methods. Both work on column
 * sets built by Zestaw, checking what survives a round trip and how empty, missing or unwritable
 * input is handled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace DaneKolDoZestBlok.Tests
{
    public class SerializerTests
    {
        /// <summary>
        /// Column kinds cycle through enum values 0, 1, 2, so Zestaw(3) gives RowNumber, Atrybut
        /// and Formula columns with ids Column1 to Column3. At least one column is needed for the
        /// header line.
        /// </summary>
        static KolekcjaKolumn Zestaw(int ile)
        {
            var zestaw = new KolekcjaKolumn();
            zestaw.LstAtrybutow.Add(new Atrybut { Name = "Wys", Wartosc = "ID=99", IDAtrybutu = "99" });
            for (int i = 0; i < ile; i++)
            {
                var col = new Column((eTypDanychWKolumnie)(i % 3), VariableType.Double, new List<string> { "1", "2" }, "a*2");
                col.ColumnId = (ColumnId)(i + 1);
                zestaw.ColumnList.Add(col);
            }
            zestaw.ColumnList[0].Naglowek1 = "Lp.";
            return zestaw;
        }

        [Fact]
        public void SavesColumnSetToFileOverAnOldOneAndLoadsItBack()
        {
            string plik = Path.GetTempFileName();
            try
            {
                Serializer.SerializeObjectToXMLFile(Zestaw(3), plik);
                // A one-column set written over a three-column file must load as exactly one
                // column, so nothing from the longer file may remain.
                Serializer.SerializeObjectToXMLFile(Zestaw(1), plik);
                var wczytany = Serializer.DeserializeXMLFileToObject<KolekcjaKolumn>(plik);

                var col = Assert.Single(wczytany.ColumnList);
                Assert.Equal(ColumnId.Column1, col.ColumnId);
                Assert.Equal(eTypDanychWKolumnie.RowNumber, col.TypDanychWKolumnie);
                Assert.Equal("Lp.", col.Naglowek1);
                // The row-number column's sorting stays off after loading.
                Assert.False(col.CzySortowac);
                Assert.Equal(new[] { "1", "2" }, col.LstFiltrStringiAll);
                Assert.Equal("99", Assert.Single(wczytany.LstAtrybutow).IDAtrybutu);
            }
            finally { File.Delete(plik); }
        }

        [Fact]
        public void EmptyFileNameWritesNothingMissingFileLoadsAsNullAndFailedSaveThrows()
        {
            var zestaw = Zestaw(1);
            // Sets an id of 0, which the test expects the XML writer to reject with
            // InvalidOperationException.
            zestaw.ColumnList[0].ColumnId = 0;
            string plik = Path.GetTempFileName();
            try { Assert.Throws<InvalidOperationException>(() => Serializer.SerializeObjectToXMLFile(zestaw, plik)); }
            finally { File.Delete(plik); }

            // An empty file name writes nothing and throws nothing. Loading from an empty or
            // nonexistent path gives null rather than an exception.
            Serializer.SerializeObjectToXMLFile(Zestaw(1), "");
            Assert.Null(Serializer.DeserializeXMLFileToObject<KolekcjaKolumn>(""));
            Assert.Null(Serializer.DeserializeXMLFileToObject<KolekcjaKolumn>(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml")));
        }

        [Fact]
        public void TurnsObjectIntoXmlTextAndBack()
        {
            var serializer = new Serializer();
            string xml = serializer.Serialize(Zestaw(3));
            var wczytany = serializer.Deserialize<KolekcjaKolumn>(xml);

            Assert.Equal(3, wczytany.ColumnList.Count);
            Assert.Equal("a*2", wczytany.ColumnList[2].Formula);
            Assert.True(wczytany.ColumnList[2].CzyFormula);
            // The Atrybut column was also given "a*2", but it comes back with an empty formula.
            Assert.Equal("", wczytany.ColumnList[1].Formula);
            Assert.True(wczytany.ColumnList[1].CzyAtrybut);

            // The value is typed as object, so this checks that Serialize writes it by its runtime
            // type, Atrybut.
            object atrybut = new Atrybut { Name = "Wys" };
            Assert.Equal("Wys", serializer.Deserialize<Atrybut>(serializer.Serialize(atrybut)).Name);
            // XML whose root element is not a KolekcjaKolumn must fail with
            // InvalidOperationException rather than return an empty set.
            Assert.Throws<InvalidOperationException>(() => serializer.Deserialize<KolekcjaKolumn>("<Column />"));
        }
    }
}
