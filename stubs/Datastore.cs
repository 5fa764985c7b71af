// Stand-in for the host's data service (Velneto.RISr2.Datastore) and its web service proxy
// (Velneto.RISr2.Datastore.WebReference): it answers from the data file of RisDataFile.
using System;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Velneto.RISr2.Datastore.WebReference;

namespace Velneto.RISr2.Datastore
{
    public class RISDataStore : ServiceWse
    {
        private static readonly RISDataStore instance = new RISDataStore();

        public static RISDataStore getInstance()
        {
            return instance;
        }

        /// <summary>
        /// Returns the lookup DataSet of that DataSetName; the data file holds the printers.
        /// </summary>
        public DataSet getLookupTable(string dataSetName)
        {
            Printer printers = new Printer();
            if (dataSetName != printers.DataSetName)
            {
                throw new ArgumentException("No lookup table named " + dataSetName);
            }
            foreach (XElement printer in RisDataFile.Load().Elements("Printer"))
            {
                printers.PRINTER.Rows.Add((string)printer.Attribute("FULL_PATH"), (string)printer.Attribute("NAME_IN_RIS"));
            }
            return printers;
        }
    }
}

namespace Velneto.RISr2.Datastore.WebReference
{
    public class ServiceWse
    {
        /// <summary>
        /// One row for each SPS key asked that the data file holds: SPS key, then the person's columns.
        /// </summary>
        public DataSet getPatientsEmailsBySPSs(decimal[] spsKeys)
        {
            XElement data = RisDataFile.Load();
            DataTable table = NewEmailsTable();
            table.Columns.Add("SpsKey", typeof(decimal)).SetOrdinal(0);
            foreach (XElement sps in data.Elements("Sps").Where(s => spsKeys.Contains((decimal)s.Attribute("SpsKey"))))
            {
                XElement patient = Patient(data, (decimal)sps.Attribute("PersonKey"));
                table.Rows.Add(new object[] { (decimal)sps.Attribute("SpsKey") }.Concat(PatientValues(patient)).ToArray());
            }
            return InDataSet(table);
        }

        /// <summary>
        /// One row for each person key asked that the data file holds.
        /// </summary>
        public DataSet getPatientsEmailsByPersonsKeys(decimal[] personKeys)
        {
            DataTable table = NewEmailsTable();
            foreach (XElement patient in RisDataFile.Load().Elements("Patient").Where(p => personKeys.Contains((decimal)p.Attribute("PersonKey"))))
            {
                table.Rows.Add(PatientValues(patient));
            }
            return InDataSet(table);
        }

        /// <summary>
        /// Stores the PrimaryEmail and SecondaryEmail of each row's PersonKey in the data file.
        /// </summary>
        public void updateMultiplePersonsEmails(DataSet personsEmails)
        {
            XElement data = RisDataFile.Load();
            foreach (DataRow row in personsEmails.Tables[0].Rows)
            {
                XElement patient = Patient(data, (decimal)row["PersonKey"]);
                patient.SetAttributeValue("PrimaryEmail", row["PrimaryEmail"].ToString());
                patient.SetAttributeValue("SecondaryEmail", row["SecondaryEmail"].ToString());
            }
            data.Save(RisDataFile.Path);
        }

        private static XElement Patient(XElement data, decimal personKey)
        {
            return data.Elements("Patient").First(p => (decimal)p.Attribute("PersonKey") == personKey);
        }

        private static DataTable NewEmailsTable()
        {
            DataTable table = new DataTable("PatientsEmails");
            table.Columns.Add("PersonKey", typeof(decimal));
            foreach (string name in new[] { "PatientId", "FirstName", "LastName", "PrimaryEmail", "SecondaryEmail" })
            {
                table.Columns.Add(name, typeof(string));
            }
            return table;
        }

        private static object[] PatientValues(XElement patient)
        {
            return new object[] { (decimal)patient.Attribute("PersonKey"), (string)patient.Attribute("PatientId"), (string)patient.Attribute("FirstName"),
                (string)patient.Attribute("LastName"), (string)patient.Attribute("PrimaryEmail"), (string)patient.Attribute("SecondaryEmail") };
        }

        private static DataSet InDataSet(DataTable table)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }
    }

    /// <summary>
    /// The typed lookup DataSet of the RIS printers.
    /// </summary>
    public class Printer : DataSet
    {
        public Printer()
        {
            DataSetName = "Printer";
            PRINTER = new PRINTERDataTable();
            Tables.Add(PRINTER);
        }

        public PRINTERDataTable PRINTER { get; private set; }

        public class PRINTERDataTable : DataTable
        {
            public PRINTERDataTable() : base("PRINTER")
            {
                FULL_PATHColumn = Columns.Add("FULL_PATH", typeof(string));
                NAME_IN_RISColumn = Columns.Add("NAME_IN_RIS", typeof(string));
            }

            public DataColumn FULL_PATHColumn { get; private set; }

            public DataColumn NAME_IN_RISColumn { get; private set; }

            public int Count
            {
                get { return Rows.Count; }
            }

            public PRINTERRow this[int index]
            {
                get { return (PRINTERRow)Rows[index]; }
            }

            protected override Type GetRowType()
            {
                return typeof(PRINTERRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PRINTERRow(builder);
            }
        }

        public class PRINTERRow : DataRow
        {
            internal PRINTERRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string FULL_PATH
            {
                get { return (string)this["FULL_PATH"]; }
            }
        }
    }
}
