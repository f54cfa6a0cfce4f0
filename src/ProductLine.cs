/*
 * Two bindable product-line row models: a global line, and a territory line that extends it with
 * territory prices. Each setter stores its value and raises PropertyChanged with the property's
 * name, so bound views refresh. US_Retail has no backing field. It is computed from US_Whole and
 * US_FOB, and both of those setters also announce a change to US_Retail. Product_Terr_Line's full
 * constructor sets its territory values first and then copies the global fields from a given line.
 * ChildLine is not copied.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace SL.DragBetweenGrids
{
    public class Product_Global_Line : INotifyPropertyChanged
    {
        #region Codes
        private string code;
        public string Code
        {
            get { return code; }
            set { code = value; OnPropertyChanged("Code"); }
        }
        private string en_Style_Nm;
        public string EN_Style_Nm
        {
            get { return en_Style_Nm; }
            set { en_Style_Nm = value; OnPropertyChanged("EN_Style_Nm"); }
        }
        private string en_Color_Desc;
        public string EN_Color_Desc
        {
            get { return en_Color_Desc; }
            set { en_Color_Desc = value; OnPropertyChanged("EN_Color_Desc"); }
        }
        private string us_Categ;
        public string US_Categ
        {
            get { return us_Categ; }
            set { us_Categ = value; OnPropertyChanged("US_Categ"); }
        }
        private string us_Line;
        public string US_Line
        {
            get { return us_Line; }
            set { us_Line = value; OnPropertyChanged("US_Line"); }
        }
        private string us_Gender;
        public string US_Gender
        {
            get { return us_Gender; }
            set { us_Gender = value; OnPropertyChanged("US_Gender"); }
        }
        private string glob_Cat;
        public string Glob_Cat
        {
            get { return glob_Cat; }
            set { glob_Cat = value; OnPropertyChanged("Glob_Cat"); }
        }
        private string us_Life;
        public string US_Life
        {
            get { return us_Life; }
            set { us_Life = value; OnPropertyChanged("US_Life"); }
        }
        /// <summary>
        /// Backing field for US_Whole, declared ahead of the derived US_Retail that reads it.
        /// </summary>
        private double us_Whole;
        /// <summary>
        /// Computed in double, then cast to decimal, as (US_Whole*2 + US_FOB*4)/1.85. For example,
        /// Whole 10 and FOB 5 give (20+20)/1.85 ≈ 21.62. The cast throws OverflowException if the
        /// double is NaN, infinite or beyond decimal's range.
        /// </summary>
        public decimal US_Retail
        {
            get { return (decimal)(((US_Whole * 2) + (US_FOB * 4)) / 1.85); }
            // The assigned value is discarded. Setting this property only raises a change
            // notification, and the getter keeps returning the computed value.
            set {OnPropertyChanged("US_Retail"); }
        }
        public double US_Whole
        {
            get { return us_Whole; }
            // Also raises US_Retail, because the retail value depends on this field and would
            // otherwise show stale in bindings.
            set { us_Whole = value; OnPropertyChanged("US_Whole"); OnPropertyChanged("US_Retail"); }
        }
        private double us_FOB;
        public double US_FOB
        {
            get { return us_FOB; }
            // Raises US_Retail for the same reason as US_Whole.
            set { us_FOB = value; OnPropertyChanged("US_FOB"); OnPropertyChanged("US_Retail"); }
        }
        private string us_SIZE;
        public string US_SIZE
        {
            get { return us_SIZE; }
            set { us_SIZE = value; OnPropertyChanged("US_SIZE"); }
        }
        private string factory;
        public string Factory
        {
            get { return factory; }
            set { factory = value; OnPropertyChanged("Factory"); }
        }
        private string en_CTRY;
        public string EN_CTRY
        {
            get { return en_CTRY; }
            set { en_CTRY = value; OnPropertyChanged("EN_CTRY"); }
        }
        private string con_Focus;
        public string Con_Focus
        {
            get { return con_Focus; }
            set { con_Focus = value; OnPropertyChanged("Con_Focus"); }
        }
        private string con_Grp;
        public string Con_Grp
        {
            get { return con_Grp; }
            set { con_Grp = value; OnPropertyChanged("Con_Grp"); }
        }
        private string con_Purpose;
        public string Con_Purpose
        {
            get { return con_Purpose; }
            set { con_Purpose = value; OnPropertyChanged("Con_Purpose"); }
        }
        private string con_Use;
        public string Con_Use
        {
            get { return con_Use; }
            set { con_Use = value; OnPropertyChanged("Con_Use"); }
        }
        private string core_Focus;
        public string Core_Focus
        {
            get { return core_Focus; }
            set { core_Focus = value; OnPropertyChanged("Core_Focus"); }
        }
        private string dev_cd;
        public string DEV_CD
        {
            get { return dev_cd; }
            set { dev_cd = value; OnPropertyChanged("DEV_CD"); }
        }
        #endregion

        #region Property Changed Notify
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Protected and virtual so derived setters, such as the territory ones, can raise through
        /// it. With no subscribers, the call does nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        }
        #endregion

        /// <summary>
        /// A plain auto-property without change notification, so replacing the collection does not
        /// refresh bindings. It is null until assigned.
        /// </summary>
        public ObservableCollection<Product_Global_Line> ChildLine { get; set; }
    }
    /// <summary>
    /// Adds territory name and prices on top of every global field. OnPropertyChanged is inherited,
    /// so territory setters notify the same way.
    /// </summary>
    public class Product_Terr_Line : Product_Global_Line
    {
        private string terr;
        public string Terr
        {
            get { return terr; }
            set { terr = value; OnPropertyChanged("Terr"); }
        }
        private double terr_retail;
        public double Terr_retail
        {
            get { return terr_retail; }
            set { terr_retail = value; OnPropertyChanged("Terr_retail"); }
        }
        private double terr_whls;
        public double Terr_whls
        {
            get { return terr_whls; }
            set { terr_whls = value; OnPropertyChanged("Terr_whls"); }
        }
        private double terr_buy;
        public double Terr_buy
        {
            get { return terr_buy; }
            set { terr_buy = value; OnPropertyChanged("Terr_buy"); }
        }
        /// <summary>
        /// Leaves all strings null and all doubles zero.
        /// </summary>
        public Product_Terr_Line() { }

        /// <summary>
        /// The buy value arrives as an int and is widened to double. Notifications raised here
        /// reach no handler, since none can be attached before construction ends. A null PLine
        /// throws at the first copy, after the territory fields are already set.
        /// </summary>
        public Product_Terr_Line(Product_Global_Line PLine, string terr, double terr_retail, double terr_whls, int terr_buy)
        {
            Terr = terr;
            Terr_retail = terr_retail;
            Terr_whls = terr_whls;
            Terr_buy = terr_buy;
            Code = PLine.Code;
            EN_Style_Nm = PLine.EN_Style_Nm;
            EN_Color_Desc = PLine.EN_Color_Desc;
            US_Categ = PLine.US_Categ;
            US_Line = PLine.US_Line;
            US_Gender = PLine.US_Gender;
            Glob_Cat = PLine.Glob_Cat;
            US_Life = PLine.US_Life;
            // Only raises a notification. The copied retail value really comes from the US_Whole
            // and US_FOB assignments that follow.
            US_Retail = PLine.US_Retail;
            US_Whole = PLine.US_Whole;
            US_FOB = PLine.US_FOB;
            US_SIZE = PLine.US_SIZE;
            Factory = PLine.Factory;
            EN_CTRY = PLine.EN_CTRY;
            Con_Focus = PLine.Con_Focus;
            Con_Grp = PLine.Con_Grp;
            Con_Purpose = PLine.Con_Purpose;
            Con_Use = PLine.Con_Use;
            Core_Focus = PLine.Core_Focus;
            DEV_CD = PLine.DEV_CD;
        }

    }
}
