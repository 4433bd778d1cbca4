/*
 * Checks how a Column works out its flags, filter lists and defaults from its data kind and
 * variable type. Also checks how later edits to the kind, variable type and chosen attribute keep
 * those flags in step and raise PropertyChanged.
 */
using System.Collections.Generic;
using Xunit;

namespace DaneKolDoZestBlok.Tests
{
    public class ColumnTests
    {
        [Fact]
        public void ConstructorWorksOutFlagsFiltersAndDefaults()
        {
            // This Integer formula column gets a multiplier but no precision, and sorting is on.
            var formula = new Column(eTypDanychWKolumnie.Formula, VariableType.Integer, new List<string> { "a", "b" }, "x+1", "Wys");
            Assert.True(formula.CzyFormula);
            Assert.False(formula.CzyAtrybut);
            Assert.True(formula.CzyAtrybutLubFormula);
            Assert.Equal("x+1", formula.Formula);
            Assert.Equal(VariableType.Integer, formula.VariableType);
            Assert.True(formula.HasMultiplier);
            Assert.False(formula.CzyDokladnosc);
            Assert.True(formula.CzySortowac);
            Assert.Equal(new[] { "a", "b" }, formula.LstFiltrStringiAll);
            Assert.Equal(new[] { "a", "b" }, formula.LstFiltrStringiPoFiltrowaniu);
            // The two filter lists must be separate objects, so narrowing the filtered list leaves
            // the full list intact.
            Assert.NotSame(formula.LstFiltrStringiAll, formula.LstFiltrStringiPoFiltrowaniu);
            Assert.Equal("-", formula.Naglowek1);
            Assert.Equal("-", formula.Naglowek2);
            Assert.Equal(1, formula.Multiplier);
            Assert.Equal(2, formula.Dokladnosc);
            Assert.Equal(1, formula.KolejnoscSortowania);
            Assert.Equal(eKierunekSortowania.Malejacy, formula.KierunekSortowania);
            Assert.Equal("Wys", formula.NazwaAtrybutu);

            // For a row-number column the formula argument is dropped to an empty string, and
            // sorting is off.
            var lp = new Column(eTypDanychWKolumnie.RowNumber, VariableType.String, new List<string>(), "x+1");
            Assert.Equal("", lp.Formula);
            Assert.False(lp.CzyAtrybutLubFormula);
            Assert.False(lp.CzySortowac);
            Assert.False(lp.HasMultiplier);

            // Precision is offered for this Double column, though not for the Integer one above,
            // so it follows the variable type.
            var atr = new Column(eTypDanychWKolumnie.Atrybut, VariableType.Double, new List<string>());
            Assert.True(atr.CzyAtrybut);
            Assert.True(atr.CzyAtrybutLubFormula);
            Assert.True(atr.CzyDokladnosc);
        }

        [Fact]
        public void EditingTypesAndAttributeKeepsFlagsInStepAndNotifies()
        {
            var col = new Column(eTypDanychWKolumnie.Atrybut, VariableType.String, new List<string>());
            var changed = new List<string>();
            col.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            // Switching to Formula forces the variable type from String to Double, which turns on
            // both the multiplier and precision.
            col.TypDanychWKolumnie = eTypDanychWKolumnie.Formula;
            Assert.Equal(VariableType.Double, col.VariableType);
            Assert.True(col.CzyFormula);
            Assert.False(col.CzyAtrybut);
            Assert.True(col.CzyAtrybutLubFormula);
            Assert.True(col.HasMultiplier);
            Assert.True(col.CzyDokladnosc);
            // Superset only checks that every raised name is in this set, not that each of them
            // was raised.
            Assert.Superset(new HashSet<string> { "TypDanychWKolumnie", "CzyFormula", "VariableType", "HasMultiplier", "CzyDokladnosc", "CzyAtrybutLubFormula" }, new HashSet<string>(changed));

            // Leaving Formula for RowNumber turns off sorting and the formula flags, but leaves
            // the variable type at Double.
            col.TypDanychWKolumnie = eTypDanychWKolumnie.RowNumber;
            Assert.False(col.CzySortowac);
            Assert.False(col.CzyFormula);
            Assert.False(col.CzyAtrybutLubFormula);

            // The multiplier is shown for Integer but not for String, and precision stays off for
            // both, since only Double enables it.
            col.VariableType = VariableType.String;
            Assert.False(col.HasMultiplier);
            Assert.False(col.CzyDokladnosc);
            col.VariableType = VariableType.Integer;
            Assert.True(col.HasMultiplier);
            Assert.False(col.CzyDokladnosc);

            changed.Clear();
            // Going back to Atrybut keeps Integer rather than forcing Double. Choosing an
            // attribute copies its Name into NazwaAtrybutu and notifies both properties.
            col.TypDanychWKolumnie = eTypDanychWKolumnie.Atrybut;
            col.WybranyAtrybut = new Atrybut { Name = "Wys", IDAtrybutu = "99" };
            Assert.True(col.CzyAtrybut);
            Assert.True(col.CzySortowac);
            Assert.True(col.CzyAtrybutLubFormula);
            Assert.Equal(VariableType.Integer, col.VariableType);
            Assert.Equal("Wys", col.NazwaAtrybutu);
            Assert.Contains("WybranyAtrybut", changed);
            Assert.Contains("NazwaAtrybutu", changed);

            // Clearing the attribute keeps the last copied name.
            col.WybranyAtrybut = null;
            Assert.Null(col.WybranyAtrybut);
            Assert.Equal("Wys", col.NazwaAtrybutu);
        }
    }
}
