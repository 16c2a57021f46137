/*
 * Holds the two tables the occupancy scheduler reads, with their columns declared in advance, and
 * two adapters that fill them with the active units and with the units booked by active
 * reservations. Both adapters bind true to their query's single '?', so inactive rows are never
 * loaded.
 */
using System;
using System.Data;

namespace BravoRo
{
    /// <summary>
    /// The occupancy screen's data: the active units (the scheduler's resources) and one row per
    /// booked unit of each active reservation (its appointments).
    /// </summary>
    public class _Z_SchedDataSet : DataSet
    {
        public _Z_SchedDataSet()
        {
            DataSetName = "_Z_SchedDataSet";
            // Unlike the document datasets, this one declares its columns with types; Fill matches
            // the query's columns to them by name, so the query aliases must match these names
            // exactly.
            UnitsIndex = Tables.Add("UnitsIndex");
            UnitsIndex.Columns.Add("ID", typeof(int));
            UnitsIndex.Columns.Add("UnitName", typeof(string));
            UnitsIndex.Columns.Add("UnitPhoto", typeof(string));
            UnitsForReservation = Tables.Add("UnitsForReservation");
            UnitsForReservation.Columns.Add("ADate", typeof(DateTime));
            UnitsForReservation.Columns.Add("DDate", typeof(DateTime));
            UnitsForReservation.Columns.Add("UnitID", typeof(int));
            UnitsForReservation.Columns.Add("Reservations_ID", typeof(int));
            UnitsForReservation.Columns.Add("CustName", typeof(string));
        }

        public DataTable UnitsIndex { get; private set; }

        public DataTable UnitsForReservation { get; private set; }
    }
}

namespace BravoRo._Z_SchedDataSetTableAdapters
{
    /// <summary>
    /// The occupancy screen's adapters: their '?' is the Active flag (true).
    /// </summary>
    public abstract class SchedTableAdapter : clsReportTableAdapter
    {
        protected SchedTableAdapter(string sql) : base(sql)
        {
        }

        public int Fill(DataTable dataTable)
        {
            return FillTable(dataTable, true);
        }
    }

    public class UnitsIndexTableAdapter : SchedTableAdapter
    {
        public UnitsIndexTableAdapter()
            : base("Select [ID], [UnitName], [UnitPhoto] From [UnitsIndex] Where [Active] = ? Order By [UnitNumber]")
        {
        }
    }

    public class UnitsForReservationTableAdapter : SchedTableAdapter
    {
        /// <summary>
        /// The inner join drops booked units whose reservation is missing, and a reservation with
        /// three units yields three rows that share its dates and ID. CustName is the customer's
        /// last name, a space and the first name, or null when no customer matches.
        /// </summary>
        public UnitsForReservationTableAdapter()
            : base("Select [Reservations].[ArrivalDate] As [ADate], [Reservations].[DepartureDate] As [DDate], " +
                   " [UnitsForReservation].[UnitID], [UnitsForReservation].[ReservationID] As [Reservations_ID], " +
                   " (Select Top 1 [LastName] & ' ' & [FirstName] From [Customers] Where [Customers].[ID] = [Reservations].[CustomerID]) As [CustName] " +
                   " From [UnitsForReservation] Inner Join [Reservations] On [UnitsForReservation].[ReservationID] = [Reservations].[ID] " +
                   " Where [Reservations].[Active] = ?")
        {
        }
    }
}
