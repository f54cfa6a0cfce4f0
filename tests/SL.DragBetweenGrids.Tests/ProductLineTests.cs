/*
 * xUnit tests that fix the contract of the product line classes. Every other settable property
 * must store its value and raise PropertyChanged with its own name. US_Retail must follow
 * wholesale and FOB, the territory constructor must copy the global fields but not the children,
 * and a NaN FOB must make retail throw. Record is the shared helper that captures notification
 * names.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using SL.DragBetweenGrids;
using Xunit;

namespace SL.DragBetweenGrids.Tests
{
    public class ProductLineTests
    {
        /// <summary>
        /// Returns the live list, so names raised after this call keep being appended; callers
        /// change properties only afterwards.
        /// </summary>
        private static List<string> Record(Product_Global_Line line)
        {
            List<string> raised = new List<string>();
            line.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
            return raised;
        }

        [Fact]
        public void EverySetterStoresItsValueAndRaisesItsOwnName()
        {
            // Sets a property with no handler attached; the test fails if that throws.
            new Product_Terr_Line().Code = "no subscriber";

            foreach (PropertyInfo property in typeof(Product_Terr_Line).GetProperties())
            {
                // US_Retail is skipped because reads ignore what is assigned. ChildLine is skipped
                // because neither test value fits a collection.
                if (property.Name == "US_Retail" || property.Name == "ChildLine")
                {
                    continue;
                }
                Product_Terr_Line line = new Product_Terr_Line();
                List<string> raised = Record(line);
                // Strings get their own property name so that each is distinct. Every other
                // property receives a boxed double, so SetValue throws if any remaining property
                // has another type.
                object value = property.PropertyType == typeof(string) ? (object)property.Name : 7.25;

                property.SetValue(line, value);

                Assert.Equal(value, property.GetValue(line));
                // Only the first raised name is checked, because a setter may raise further names,
                // as US_Whole also raises US_Retail.
                Assert.Equal(property.Name, raised[0]);
            }
        }

        [Fact]
        public void RetailIsDerivedFromWholesaleAndFobAndRaisedWithThem()
        {
            Product_Global_Line line = new Product_Global_Line();
            List<string> raised = Record(line);

            line.US_Whole = 10;
            line.US_FOB = 5;

            Assert.Equal(21.62m, Math.Round(line.US_Retail, 2));
            // Each input setter raises its own name first and US_Retail second.
            Assert.Equal(new[] { "US_Whole", "US_Retail", "US_FOB", "US_Retail" }, raised);

            raised.Clear();
            // Assigning US_Retail still raises a notification, but the value read back stays
            // derived from the inputs.
            line.US_Retail = 999m;

            Assert.Equal(21.62m, Math.Round(line.US_Retail, 2));
            Assert.Equal(new[] { "US_Retail" }, raised);
        }

        [Fact]
        public void TerritoryLineCopiesTheGlobalLineAndAddsItsFigures()
        {
            Product_Global_Line line = new Product_Global_Line();
            List<PropertyInfo> copied = new List<PropertyInfo>();
            // Strings get distinct values, while double properties stay at their defaults apart
            // from the two set below. ChildLine is left out of the comparison list.
            foreach (PropertyInfo property in typeof(Product_Global_Line).GetProperties())
            {
                if (property.PropertyType == typeof(string))
                {
                    property.SetValue(line, property.Name);
                }
                if (property.Name != "ChildLine")
                {
                    copied.Add(property);
                }
            }
            line.US_Whole = 10;
            line.US_FOB = 5;
            line.ChildLine = new ObservableCollection<Product_Global_Line> { new Product_Global_Line() };

            Product_Terr_Line terrLine = new Product_Terr_Line(line, "CA", 54.99, 27.5, 120);

            // Pins the count of copied properties at 20, so adding a property to the global line
            // forces this test to be revisited.
            Assert.Equal(20, copied.Count);
            foreach (PropertyInfo property in copied)
            {
                Assert.Equal(property.GetValue(line), property.GetValue(terrLine));
            }
            Assert.Equal("CA", terrLine.Terr);
            Assert.Equal(54.99, terrLine.Terr_retail);
            Assert.Equal(27.5, terrLine.Terr_whls);
            Assert.Equal(120.0, terrLine.Terr_buy);
            Assert.Null(terrLine.ChildLine);
        }

        [Fact]
        public void RetailThatIsNotANumberThrowsOnReadAndOnCopy()
        {
            Product_Global_Line line = new Product_Global_Line();
            line.US_FOB = double.NaN;

            // Converting NaN to decimal throws OverflowException, so reading retail fails. The
            // copying constructor fails in the same way, which shows that it reads US_Retail.
            Assert.Throws<OverflowException>(() => line.US_Retail);
            Assert.Throws<OverflowException>(() => new Product_Terr_Line(line, "CA", 0, 0, 0));
        }
    }
}
