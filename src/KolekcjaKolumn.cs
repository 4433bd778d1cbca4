/*
 * Pairs an observable list of columns with a plain list of attributes; both start empty.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace DaneKolDoZestBlok
{
    public class KolekcjaKolumn
    {
        public ObservableCollection<Column> ColumnList = new ObservableCollection<Column>();
        public List<Atrybut> LstAtrybutow = new List<Atrybut>();
    }
}
