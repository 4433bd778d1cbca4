/*
 * Holds the settings of one schedule column as a bindable object: the kind of data it shows (row
 * number, attribute value or formula result), the value type, multiplier, precision, sorting and
 * filter state. Every property setter raises PropertyChanged under its own name. Several setters
 * cascade into others, so assigning TypDanychWKolumnie or VariableType also updates the flags that
 * say which options apply. The full constructor writes the same starting values straight into the
 * fields, so building a column raises no events and runs none of the setter cascades.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Collections.ObjectModel;

namespace DaneKolDoZestBlok
{
    //klasa przechowuje obiekt nazywany kolumną, która jest na pionie, na przecięciu z poziomem i tworzy komórkę.
    public class Column : INotifyPropertyChanged
    {
        private ColumnId _idKolumny;
        private eTypDanychWKolumnie _typDanychWKolumnie;
        private Atrybut _wybranyAtrybut;
        private string _naglowek1;
        private string _naglowek2;
        private VariableType _typZmiennej;
        private double _mnoznik;
        private string _formula;
        private int _dokladnosc;
        private string _nazwaAtrybutu;
        private bool _czyAtrybut;
        private bool _czyAtrybutLubFormula;
        private bool _czyFormula;
        private bool _czyMnoznik;
        private bool _czyDokladnosc;
        private bool _czySortowac;
        private int _kolejnoscSortowania;
        private eKierunekSortowania _kierunekSortowania;

        private string _sFiltrSlowny;
        private string _sFiltrLiczWartosc1;
        private string _sFiltrLiczWartosc2;
        private string _sFiltrLiczOperator1;
        private string _sFiltrLiczOperator2;
        private bool _bFiltrLiczCzyAND;
        private bool _bCzyFiltr;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling property's name, so setters pass nothing; with no
        /// subscriber the null-conditional call does nothing.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string name = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public ColumnId ColumnId
        {
            get { return _idKolumny; }
            set { _idKolumny = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Assigning Formula, for example, sets CzyAtrybut false and then CzyFormula true, which
        /// forces VariableType to Double and so turns on the multiplier and precision. Assigning
        /// RowNumber turns sorting off and leaves the value type as it was.
        /// </summary>
        public eTypDanychWKolumnie TypDanychWKolumnie
        {
            get { return _typDanychWKolumnie; }
            set
            {
                _typDanychWKolumnie = value;
                OnPropertyChanged();
                CzyAtrybut = (_typDanychWKolumnie == eTypDanychWKolumnie.Atrybut) ? true : false;
                CzyFormula = (_typDanychWKolumnie == eTypDanychWKolumnie.Formula) ? true : false;
                // Only a row-number column is excluded from sorting; attribute and formula columns
                // can both be sorted.
                CzySortowac = (_typDanychWKolumnie == eTypDanychWKolumnie.RowNumber) ? false : true;

                // Set last because the CzyAtrybut setter writes the field, before CzyFormula is set,
                // without notifying; this assignment raises the change event.
                CzyAtrybutLubFormula = ((_typDanychWKolumnie == eTypDanychWKolumnie.Atrybut) ||
                    (_typDanychWKolumnie == eTypDanychWKolumnie.Formula)) ? true : false;
            }
        }

        /// <summary>
        /// Only the parameterless constructor creates this list; a column made with the full
        /// constructor has it null until it is assigned.
        /// </summary>
        public ObservableCollection<Atrybut> LstAtrybutow { get; set; }

        public Atrybut WybranyAtrybut
        {
            get { return _wybranyAtrybut; }
            // A cleared selection (null) keeps the last attribute name; NazwaAtrybutu raises its own event.
            set { _wybranyAtrybut = value; if (_wybranyAtrybut != null) NazwaAtrybutu = _wybranyAtrybut.Name; OnPropertyChanged(); }
        }

        public string Naglowek1
        {
            get { return _naglowek1; }
            set { _naglowek1 = value; OnPropertyChanged(); }
        }
        public string Naglowek2
        {
            get { return _naglowek2; }
            set { _naglowek2 = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// String turns the multiplier off and Double turns precision on, so Integer leaves the
        /// multiplier on and precision off. Both flags are set through their properties, so each
        /// raises its own event.
        /// </summary>
        public VariableType VariableType
        {
            get { return _typZmiennej; }
            set
            {
                _typZmiennej = value; OnPropertyChanged();
                HasMultiplier = (_typZmiennej == VariableType.String) ? false : true;
                CzyDokladnosc = (_typZmiennej == VariableType.Double) ? true : false;
            }
        }
        public double Multiplier
        {
            get { return _mnoznik; }
            set { _mnoznik = value; OnPropertyChanged(); }
        }
        public string Formula
        {
            get { return _formula; }
            set { _formula = value; OnPropertyChanged(); }
        }
        public int Dokladnosc
        {
            get { return _dokladnosc; }
            set { _dokladnosc = value; OnPropertyChanged(); }
        }
        public string NazwaAtrybutu
        {
            get { return _nazwaAtrybutu; }
            set { _nazwaAtrybutu = value; OnPropertyChanged(); }
        }
        public bool CzyAtrybut
        {
            get { return _czyAtrybut; }
            set
            {
                _czyAtrybut = value; OnPropertyChanged();
                _czyAtrybutLubFormula = (_czyAtrybut == true || _czyFormula == true) ? true : false;
            }
        }
        public bool CzyAtrybutLubFormula
        {
            get { return _czyAtrybutLubFormula; }
            set
            {
                _czyAtrybutLubFormula = value; OnPropertyChanged();
            }
        }
        public bool CzyFormula
        {
            get { return _czyFormula; }
            set
            {
                _czyFormula = value;
                OnPropertyChanged();
                // Only a true value changes the type; clearing the flag keeps whatever
                // VariableType was, so a former formula column stays Double.
                if (_czyFormula) VariableType = VariableType.Double;
                // These two fields are recomputed from the current type without raising events;
                // when the flag is true, the VariableType assignment above has already raised them
                // through HasMultiplier and CzyDokladnosc.
                _czyMnoznik = (_typZmiennej == VariableType.String) ? false : true;
                _czyDokladnosc = (_typZmiennej == VariableType.Double) ? true : false;
            }
        }
        public bool HasMultiplier
        {
            get { return _czyMnoznik; }
            set
            {
                _czyMnoznik = value; OnPropertyChanged();
            }
        }
        public bool CzyDokladnosc
        {
            get { return _czyDokladnosc; }
            set
            {
                _czyDokladnosc = value; OnPropertyChanged();
            }
        }

        public bool CzySortowac
        {
            get { return _czySortowac; }
            set
            {
                _czySortowac = value; OnPropertyChanged();
            }
        }
        public int KolejnoscSortowania
        {
            get { return _kolejnoscSortowania; }
            set
            {
                _kolejnoscSortowania = value; OnPropertyChanged();
            }
        }

        public eKierunekSortowania KierunekSortowania
        {
            get { return _kierunekSortowania; }
            set
            {
                _kierunekSortowania = value; OnPropertyChanged();
            }
        }
        /// <summary>
        /// The constructor fills both lists with the same values but as separate collections, so
        /// removing entries from one leaves the other whole.
        /// </summary>
        public ObservableCollection<string> LstFiltrStringiAll { get; set; }
        public ObservableCollection<string> LstFiltrStringiPoFiltrowaniu { get; set; }


        public string SFiltrSlowny
        {
            get { return _sFiltrSlowny; }
            set
            {
                _sFiltrSlowny = value; OnPropertyChanged();
            }
        }
        public string SFiltrLiczWartosc1
        {
            get { return _sFiltrLiczWartosc1; }
            set
            {
                _sFiltrLiczWartosc1 = value; OnPropertyChanged();
            }
        }
        public string SFiltrLiczWartosc2
        {
            get { return _sFiltrLiczWartosc2; }
            set
            {
                _sFiltrLiczWartosc2 = value; OnPropertyChanged();
            }
        }
        public string SFiltrLiczOperator1
        {
            get { return _sFiltrLiczOperator1; }
            set
            {
                _sFiltrLiczOperator1 = value; OnPropertyChanged();
            }
        }
        public string SFiltrLiczOperator2
        {
            get { return _sFiltrLiczOperator2; }
            set
            {
                _sFiltrLiczOperator2 = value; OnPropertyChanged();
            }
        }
        public bool BFiltrLiczCzyAND
        {
            get { return _bFiltrLiczCzyAND; }
            set
            {
                _bFiltrLiczCzyAND = value; OnPropertyChanged();
            }
        }
        public bool BCzyFiltr
        {
            get { return _bCzyFiltr; }
            set
            {
                _bCzyFiltr = value; OnPropertyChanged();
            }
        }

        /// <summary>
        /// Leaves everything else at the type defaults: filter lists null, Multiplier 0, Dokladnosc
        /// 0, ColumnId 0 (no named member), data type RowNumber and value type Integer, with every
        /// flag false.
        /// </summary>
        public Column()
        {
            LstAtrybutow = new ObservableCollection<Atrybut>();
        }
        /// <summary>
        /// formula is kept only for a Formula column and nazwaAtr is stored as given; lstWart must
        /// not be null, since the loop below reads it.
        /// </summary>
        public Column(eTypDanychWKolumnie td, VariableType tz, List<string> lstWart, string formula = "", string nazwaAtr = "")
        {
            _typDanychWKolumnie = td;
            // Starting display values: precision 2, multiplier 1, sort order 1, descending
            // direction and both headers "-".
            _dokladnosc = 2;
            _formula = (td == eTypDanychWKolumnie.Formula) ? formula : "";
            _naglowek1 = "-";
            _naglowek2 = "-";
            // Unlike the CzyFormula setter, a Formula column keeps the tz passed here, so Formula
            // with Integer starts with the multiplier on and precision off.
            _typZmiennej = tz;
            _mnoznik = 1;
            _kolejnoscSortowania = 1;
            _kierunekSortowania = eKierunekSortowania.Malejacy;
            _nazwaAtrybutu = nazwaAtr;
            // The flags repeat the setters' rules: for Atrybut with Double, CzyAtrybut,
            // CzyAtrybutLubFormula, multiplier, precision and sorting are true and CzyFormula is
            // false.
            _czyAtrybut = (_typDanychWKolumnie == eTypDanychWKolumnie.Atrybut) ? true : false;
            _czyFormula = (_typDanychWKolumnie == eTypDanychWKolumnie.Formula) ? true : false;
            _czyMnoznik = (_typZmiennej == VariableType.String) ? false : true;
            _czyDokladnosc = (_typZmiennej == VariableType.Double) ? true : false;
            _czySortowac = (_typDanychWKolumnie == eTypDanychWKolumnie.RowNumber) ? false : true;
            _czyAtrybutLubFormula = ((_typDanychWKolumnie == eTypDanychWKolumnie.Atrybut) ||
                    (_typDanychWKolumnie == eTypDanychWKolumnie.Formula)) ? true : false;

            LstFiltrStringiAll = new ObservableCollection<string>();
            LstFiltrStringiPoFiltrowaniu = new ObservableCollection<string>();
            foreach (string jj in lstWart)
            {
                LstFiltrStringiAll.Add(jj);
                LstFiltrStringiPoFiltrowaniu.Add(jj);
            }
            // Filter texts start empty, the two numeric conditions are joined by AND, and the
            // filter is off.
            _sFiltrSlowny = "";
            _sFiltrLiczWartosc1 = "";
            _sFiltrLiczWartosc2 = "";
            _sFiltrLiczOperator1 = "";
            _sFiltrLiczOperator2 = "";
            _bFiltrLiczCzyAND = true;
            _bCzyFiltr = false;
        }
    }
}
