/*
 * Manages operators and their occupants. Operators are tied to a customer and carry a GUID used
 * elsewhere for training links, and occupants are tied to an operator. Occupant removal is blocked
 * while any order references the occupant, and AddDefaultOccupant copies the operator's own name
 * as an occupant at most once.
 */
using System;
using System.Collections.Generic;
using MOW.BAL.ServiceClass;
using static MOW.BAL.DataAccess;

namespace MOW.BAL
{
    public partial class ServicesMapper
    {
        /// <summary>
        /// A new GUID is generated on every call and passed to Save as OperatorGuid. The saved
        /// operator is reloaded using the returned id.
        /// </summary>
        public OperatorResponse AddEditNewOperator(OperatorRequest request) => GetOperatorByID(Save("Operator", request.OperatorID, request, "CustomerID,FirstName,LastName,Email,CellNumber", "OperatorGuid", Guid.NewGuid().ToString()));

        public OperatorResponse SaveOtherOperator(OperatorRequest request) => AddEditNewOperator(request);

        /// <summary>
        /// Searches the Customer table, not Operator.
        /// </summary>
        public ListCustomerResponse GetOperatorBySearch(string searchText) => GetAllCustomerBySearch(searchText);

        public ListOperatorResponse GetAllOperatorByCustomerID(long customerID) => new ListOperatorResponse { Operators = Query<OperatorResponse>("SELECT * FROM Operator WHERE CustomerID = @p0", customerID) };

        public ListOperatorResponse GetAllOperatorOccupantByCustomerID(OperatorOccupantRequest request)
        {
            var operators = GetAllOperatorByCustomerID(request.CustomerID);
            // Loads occupants with one extra query per operator and attaches them to each operator
            // object.
            operators.Operators.ForEach(o => o.Occupants = GetOccupantListByOperatorID(o.OperatorID));
            return operators;
        }

        public OperatorResponse GetOperatorByID(long operatorID) => ByID<OperatorResponse>("Operator", operatorID);

        public OperatorResponse UpdateOperator(long operatorID, string emailAddress)
        {
            Execute("UPDATE Operator SET Email = @p0 WHERE OperatorID = @p1", emailAddress, operatorID);
            return GetOperatorByID(operatorID);
        }

        public OperatorSignOnFileResponse IsOperatorHasSignOnLocation(OperatorSignOnFileRequest request)
        {
            // MAX returns NULL when the operator has no attestation at that location, which gives
            // IsSignOnFile false.
            var attestedDate = Scalar<DateTime?>("SELECT MAX(AttestedDate) FROM OperatorAttestation WHERE OperatorID = @p0 AND LocationID = @p1", request.OperatorID, request.LocationID);
            return new OperatorSignOnFileResponse { IsSignOnFile = attestedDate != null, AttestedDate = attestedDate };
        }

        public OccupantMapper SaveOccupant(OccupantMapper occupant)
        {
            // The id from Save is written back, so a newly inserted occupant returns with its new
            // id.
            occupant.OccupantID = Save("Occupant", occupant.OccupantID, occupant, "OperatorID,FirstName,LastName");
            return occupant;
        }

        public List<OccupantMapper> GetOccupantListByOperatorID(long operatorID) => Query<OccupantMapper>("SELECT * FROM Occupant WHERE OperatorID = @p0", operatorID);

        public OccupantMapper GetOccupantByID(long occupantID) => ByID<OccupantMapper>("Occupant", occupantID);

        public bool CheckOccupantRefrence(long occupantID) => Scalar<long>("SELECT COUNT(*) FROM EquipmentOrder WHERE OccupantID = @p0", occupantID) > 0;

        /// <summary>
        /// Returns 0 without deleting while any order references the occupant. Otherwise it deletes
        /// and returns the id, even if no row existed.
        /// </summary>
        public long RemoveOccupant(long occupantID)
        {
            if (CheckOccupantRefrence(occupantID))
            {
                return 0;
            }
            Execute("DELETE FROM Occupant WHERE OccupantID = @p0", occupantID);
            return occupantID;
        }

        /// <summary>
        /// Searches only occupants of the given customer's operators, matching first or last name
        /// anywhere in the text.
        /// </summary>
        public List<OccupantresponseSearch> GetOccupantBySearch(SearchExistingOccupant search) => Query<OccupantresponseSearch>("SELECT o.*, p.FirstName || ' ' || p.LastName AS OperatorName FROM Occupant o JOIN Operator p ON p.OperatorID = o.OperatorID WHERE p.CustomerID = @p0 AND (o.FirstName LIKE @p1 OR o.LastName LIKE @p1)", search.CustomerID, "%" + search.SearchText + "%");

        /// <summary>
        /// An id of 0 makes Save insert a copy, so a found occupant is added as a new row under
        /// whichever OperatorID it carries.
        /// </summary>
        public void AddSearchedOccupant(OccupantresponseSearch occupant) => Save("Occupant", 0, occupant, "OperatorID,FirstName,LastName");

        public SelectedOccupantList AddDefaultOccupant(long operatorID)
        {
            // Copies the operator's name into a new occupant unless one with the same names
            // already exists. IS compares NULL names as equal, so repeated calls add nothing more.
            Execute("INSERT INTO Occupant (OperatorID, FirstName, LastName) SELECT OperatorID, FirstName, LastName FROM Operator p WHERE OperatorID = @p0 AND NOT EXISTS (SELECT 1 FROM Occupant o WHERE o.OperatorID = p.OperatorID AND o.FirstName IS p.FirstName AND o.LastName IS p.LastName)", operatorID);
            return new SelectedOccupantList { OperatorID = operatorID, Occupants = GetOccupantListByOperatorID(operatorID) };
        }
    }
}
