/*
 * Shapes for operators, the occupants attached to them, operator sign-on checks and occupant
 * searches.
 */
using System;
using System.Collections.Generic;

namespace MOW.BAL.ServiceClass
{
    public class OperatorRequest
    {
        public long OperatorID { get; set; }
        public long CustomerID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string CellNumber { get; set; }
    }
    /// <summary>
    /// Adds the OperatorGuid and the operator's occupants to the request fields.
    /// </summary>
    public class OperatorResponse : OperatorRequest
    {
        public string OperatorGuid { get; set; }
        public List<OccupantMapper> Occupants { get; set; }
    }
    public class ListOperatorResponse
    {
        public List<OperatorResponse> Operators { get; set; }
    }
    public class OperatorOccupantRequest
    {
        public long CustomerID { get; set; }
    }
    /// <summary>
    /// Lower-case property names, unlike the other classes here.
    /// </summary>
    public class UpdateOperator
    {
        public long operatorID { get; set; }
        public string emailAddress { get; set; }
    }
    public class OperatorSignOnFileRequest
    {
        public long OperatorID { get; set; }
        public long LocationID { get; set; }
    }
    /// <summary>
    /// AttestedDate is nullable, so it may be empty.
    /// </summary>
    public class OperatorSignOnFileResponse
    {
        public bool IsSignOnFile { get; set; }
        public DateTime? AttestedDate { get; set; }
    }
    /// <summary>
    /// Each occupant points to its operator through OperatorID.
    /// </summary>
    public class OccupantMapper
    {
        public long OccupantID { get; set; }
        public long OperatorID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
    /// <summary>
    /// Adds the operator's name for search results.
    /// </summary>
    public class OccupantresponseSearch : OccupantMapper
    {
        public string OperatorName { get; set; }
    }
    /// <summary>
    /// A text search scoped to one customer.
    /// </summary>
    public class SearchExistingOccupant
    {
        public long CustomerID { get; set; }
        public string SearchText { get; set; }
    }
    /// <summary>
    /// Groups a list of occupants under one OperatorID.
    /// </summary>
    public class SelectedOccupantList
    {
        public long OperatorID { get; set; }
        public List<OccupantMapper> Occupants { get; set; }
    }
}
