/*
 * Builds a product line with one child line and prints the name of every property-change
 * notification it raises. It then sets wholesale and FOB to show the derived retail figure, and
 * copies the line into a territory line. Finally it prints the territory figures and what the copy
 * carried over.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using SL.DragBetweenGrids;

namespace ProductLineExample
{
    /// <summary>
    /// Edits a product line as a bound grid would and copies it into a territory line.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            Product_Global_Line line = new Product_Global_Line();
            line.Code = "P100";
            line.EN_Style_Nm = "Trail Jacket";
            line.ChildLine = new ObservableCollection<Product_Global_Line>();
            line.ChildLine.Add(new Product_Global_Line { Code = "P100-S" });
            // Subscribed before the setters below so that their notifications, including the
            // derived US_Retail ones, are printed.
            line.PropertyChanged += delegate (object sender, PropertyChangedEventArgs e)
            {
                Console.WriteLine("Raised: " + e.PropertyName);
            };

            line.US_Whole = 10;
            line.US_FOB = 5;
            // US_Retail is not set here; the tests expect it to read 21.62 once wholesale is 10
            // and FOB is 5.
            Console.WriteLine("US_Retail: " + line.US_Retail.ToString("0.00"));

            // The numbers after the territory code land in Terr_retail, Terr_whls and Terr_buy, in
            // that order.
            Product_Terr_Line terrLine = new Product_Terr_Line(line, "CA", 54.99, 27.5, 120);
            Console.WriteLine("Territory " + terrLine.Terr + ": retail " + terrLine.Terr_retail
                + ", wholesale " + terrLine.Terr_whls + ", buy " + terrLine.Terr_buy);
            // The null check is needed because the tests expect the copy to leave ChildLine null
            // even when the source has children.
            Console.WriteLine("Copied: " + terrLine.Code + " " + terrLine.EN_Style_Nm
                + ", US_Retail " + terrLine.US_Retail.ToString("0.00")
                + ", children " + (terrLine.ChildLine == null ? "none" : terrLine.ChildLine.Count.ToString()));
        }
    }
}
