/*
 * Builds a static DataSet holding one table, set_cs, with 21 columns. The amount columns are
 * Decimal and the rest are strings. Each call to CreateSetCS creates a new DataSet, so rows held
 * by an earlier one are no longer reachable through dsSetCS.
 */
using System;
using System.Data;

namespace Lanraren
{
    class bsetCS
    {
        public static DataSet dsSetCS;

        public static void CreateSetCS()
        {
            dsSetCS = new DataSet();
            dsSetCS.Tables.Add(new DataTable("set_cs"));
            // The empty expression argument makes each column a plain stored column with no
            // computed value.
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("dat_zap", typeof(System.String), ""));                 //  0
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("ukupnoList", typeof(Decimal), ""));                     //  1
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("suma_plac", typeof(Decimal), ""));                     //  2
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("mpc_z", typeof(Decimal), ""));                         //  3
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("broj_raspisa_interni", typeof(System.String), ""));    //  4
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("KOMITENT", typeof(System.String), ""));                //  5
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("CIJENA_RADA", typeof(Decimal), ""));                    //  6
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("NAZ_ART", typeof(System.String), ""));                 //  7
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("ISPORUCITI", typeof(System.String), ""));              //  8
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("PODATCI", typeof(System.String), ""));                 //  9
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("MASTER_BLAG", typeof(System.String), ""));             // 10
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("MASTER_DOB1", typeof(System.String), ""));             // 11
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("MASTER_DOB2", typeof(System.String), ""));             // 12
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("SKLAD_VEZA", typeof(System.String), ""));              // 13
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("BROJ_NORMATIVA", typeof(System.String), ""));          // 14
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("BROJ_RADNOG_NALOGA", typeof(System.String), ""));      // 15
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("BROJ_LOT", typeof(System.String), ""));                // 16
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("SIFRA_PARTNERA", typeof(System.String), ""));          // 17
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("NAZIV_PARTNERA", typeof(System.String), ""));          // 18
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("DUGOVNI_RACUN_PARTNERA", typeof(System.String), ""));  // 19
            dsSetCS.Tables["set_cs"].Columns.Add(new DataColumn("NACIN_PLACANJA", typeof(System.String), ""));          // 20
        }
    }
}
