/*
 * Checks the helpers that need no database: splitting tax out of a gross amount, adding tax rows
 * per rate into a DataTable, building a DataTable from a column spec, spelling an amount in words,
 * and turning and comparing dates. Each test calls static methods with fixed inputs and shares no
 * state with the others.
 */
using System;
using System.Data;
using Xunit;

namespace Lanraren.Tests
{
    public class CalculationTests
    {
        [Fact]
        public void TaxIsSplitOutOfTheGross()
        {
            decimal dPdv, dPp;
            CommonUtils.StPorez(125m, 25m, 0m, 2, out dPdv, out dPp);
            Assert.Equal(25m, dPdv);
            Assert.Equal(0m, dPp);
            // The expected split fits a base of 100: 25% of it is 25 and 3% is 3, which together
            // with the base make the gross of 128.
            CommonUtils.StPorez(128m, 25m, 3m, 2, out dPdv, out dPp);
            Assert.Equal(3m, dPp);
            Assert.Equal(25m, dPdv);
        }

        [Fact]
        public void TaxListAddsSameRatesAndComputesTheBase()
        {
            DataTable lPor = CommonUtils.strToDataTable("dpPdv=d,dpPp=d,dMpv=d,dvPovrt=d,dPdv=d,dPp=d,dOsn=d");
            CommonUtils.ListPorezi(lPor, 25m, 0m, 100m, 0m, 0);
            CommonUtils.ListPorezi(lPor, 25m, 0m, 25m, 0m, 0);
            CommonUtils.ListPorezi(lPor, 13m, 0m, 113m, 0m, 0);
            // The two 25% calls land in one row with dMpv 100 + 25 = 125, while the 13% call opens
            // a second row.
            Assert.Equal(2, lPor.Rows.Count);
            Assert.Equal(125m, lPor.Rows[0]["dMpv"]);
            // The call with zero amounts and final argument 1 is what fills dPdv and dOsn: 125 at
            // 25% splits into 100 and 25, and 113 at 13% into 100 and 13.
            CommonUtils.ListPorezi(lPor, 0m, 0m, 0m, 0m, 1);
            Assert.Equal(25m, lPor.Rows[0]["dPdv"]);
            Assert.Equal(100m, lPor.Rows[0]["dOsn"]);
            Assert.Equal(13m, lPor.Rows[1]["dPdv"]);
        }

        [Fact]
        public void ColumnSpecGivesTypesAndDefaults()
        {
            // Each entry is name=code followed by a default; D with no default gets 1 January
            // 1900, B gets an empty byte array, and an empty code gives a string column.
            DataTable t = CommonUtils.strToDataTable("i1=I7,d1=d,s1=SABC,b1=b1,dt=D,x=,by=B");
            Assert.Equal(new byte[0], t.Columns["by"].DefaultValue);
            Assert.Equal(typeof(int), t.Columns["i1"].DataType);
            Assert.Equal(7, t.Columns["i1"].DefaultValue);
            Assert.Equal(typeof(decimal), t.Columns["d1"].DataType);
            Assert.Equal("ABC", t.Columns["s1"].DefaultValue);
            Assert.Equal(true, t.Columns["b1"].DefaultValue);
            Assert.Equal(new DateTime(1900, 1, 1), t.Columns["dt"].DefaultValue);
            Assert.Equal(typeof(string), t.Columns["x"].DataType);
            // A spec entry without an equals sign throws instead of being skipped.
            Assert.Throws<IndexOutOfRangeException>(() => CommonUtils.strToDataTable("noequals"));
        }

        [Fact]
        public void AmountIsSpelledInWords()
        {
            Assert.Equal("PLATITI: jedan tisuća dva sto i trideset-četiri Kn  pedeset Lipa", AutoInvoiceData.Br_SlovaKn(1234.5m));
            Assert.Equal("PLATITI   nula Kn    nula Lipa", AutoInvoiceData.Br_SlovaKn(0m));
            Assert.Contains("prevelik", AutoInvoiceData.Br_SlovaKn(1000000000000m));
        }

        [Fact]
        public void DateHelpers()
        {
            string sErr;
            Assert.Equal(20240305, CommonUtils.IntDnevikFromStr("05.03.2024", out sErr));
            // Day and month need two digits each; anything else returns -1 rather than throwing.
            Assert.Equal(-1, CommonUtils.IntDnevikFromStr("5.3.2024", out sErr));
            string sDat;
            Assert.Equal("05.03.2024", CommonUtils.StrDnevikFromInt(20240305, out sDat));
            Assert.Equal("2024-03-05", CommonUtils.StrToSqlDate("05.03.2024"));
            // Only the date part counts, so 18:00 and 08:00 on the same day pass.
            Assert.True(AutoInvoiceData.DateSameOrLess(new DateTime(2024, 3, 5, 18, 0, 0), new DateTime(2024, 3, 5, 8, 0, 0)));
            Assert.False(AutoInvoiceData.DateSameOrLess(new DateTime(2024, 3, 6), new DateTime(2024, 3, 5)));
            Assert.True(AutoInvoiceData.DateLeftMonthSameOrLess(new DateTime(2024, 3, 31), new DateTime(2024, 3, 1)));
            // January 2025 against December 2024 is refused, so the year is compared and not only
            // the month number.
            Assert.False(AutoInvoiceData.DateLeftMonthSameOrLess(new DateTime(2025, 1, 1), new DateTime(2024, 12, 1)));
            Assert.False(AutoInvoiceData.DateSameMonth(new DateTime(2023, 3, 1), new DateTime(2024, 3, 1)));
        }
    }
}
