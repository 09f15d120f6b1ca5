/*
 * Exposes the application's business operations as JSON-over-HTTP endpoints hosted by WCF, with
 * each operation reachable at the fixed relative URI given by its UriTemplate. WCF deserializes a
 * request's JSON body into the method's single parameter, the method passes it straight to a
 * business-layer object, and WCF serializes the returned object back as JSON. That object is
 * usually a new ServicesMapper, and in a few places an entity class or another mapper. The class
 * declares no fields and instancing is per call, so every request gets its own ServicesAgent and
 * its own business-layer object, and nothing is shared between calls at this level. No endpoint
 * here requires another to have been called first, and none of them validates, transforms or
 * catches anything of its own.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Web;
using MOW.BAL;
using MOW.BAL.ServiceClass;

namespace Mow.MappingServices
{
    /// <summary>
    /// Putting ServiceContract on the class makes the class its own contract, so only methods
    /// carrying OperationContract become callable operations. PerCall instancing builds a new
    /// ServicesAgent for every request and discards it afterwards, so any value stored in an
    /// instance field would be lost when the call ends. With compatibility mode set to Allowed, the
    /// service runs whether or not the ASP.NET host enables that mode, but HttpContext.Current is
    /// only populated when the host turns it on.
    /// </summary>
    [ServiceContract]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]

    public class ServicesAgent
    {
        #region 1.0 Authentication APIs
        #region 1.01 Login
        /// <summary>
        /// Every WebInvoke here leaves Method at its default, POST, and uses JSON in both
        /// directions with Bare body style. The whole request body is the one parameter, not a
        /// wrapper keyed by parameter name, so a client posts the LoginRequest members at the top
        /// level of the JSON object. The route is the UriTemplate, not the method name: renaming a
        /// C# method leaves the URL unchanged, while editing a template breaks existing clients.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "Login", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public AuthenticationResponse Login(LoginRequest request)
        {
            // The mapper is created fresh for this call, and the AuthenticationResponse is built
            // entirely there. Nothing here catches exceptions, so anything the mapper throws
            // reaches WCF's own error handling, and the client gets an error response instead of
            // an AuthenticationResponse.
            return new ServicesMapper().CustomerLogin(request);
        }
        #endregion 1.01 Login

        #region 1.02 Logout
        /// <summary>
        /// Logout has no parameter, so the request carries nothing in its body that identifies a
        /// caller. Whatever CustomerLogout ends, it can only work from state outside the method
        /// arguments.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "Logout", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public AuthenticationResponse Logout()
        {
            return new ServicesMapper().CustomerLogout();
        }
        #endregion 1.02 Logout
        #region 1.03 GenerateOTP
        /// <summary>
        /// With Bare style and a string parameter, the body must be a bare JSON string literal, for
        /// example "0123456789" with its quotes, not an object like {"CellNumber":"0123456789"}. A
        /// body in the wrong shape fails deserialization before this method runs.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GenerateOTP", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public AuthenticationResponse GenerateOTP(string CellNumber)
        {
            return new ServicesMapper().GenerateOTP(CellNumber);
        }
        #endregion 1.03 GenerateOTP
        #region 1.04 AppVersionValidate
        /// <summary>
        /// Takes no input, so the version information it checks does not come from the request
        /// body. The AppVersionValidation object is built and returned entirely by the mapper.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "AppVersionValidate", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public AppVersionValidation AppVersionValidate()
        {
            return new ServicesMapper().AppVersionValidate();
        }
        #endregion
        #region 1.05 RetriveCellNumber
        /// <summary>
        /// The body is a JSON string holding the email address. This method does no lookup or
        /// format check of its own before the mapper runs.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "RetriveCellNumber", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public AuthenticationResponse RetriveCellNumber(string EmailAddress)
        {
            return new ServicesMapper().RetriveCellNumber(EmailAddress);
        }
        #endregion 1.05 RetriveCellNumber
        #region 1.06 VerifyOTP
        /// <summary>
        /// Passes the ValidateOTP body unchanged to the mapper method named VarifyOTP, which is the
        /// name to search for on the mapper side.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "VerifyOTP", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public AuthenticationResponse VerifyOTP(ValidateOTP validateOTP)
        {
            return new ServicesMapper().VarifyOTP(validateOTP);
        }
        #endregion
        #region 1.07 ExpireToken
        /// <summary>
        /// Returns void, so a successful call sends back an empty body with no status object. The
        /// client learns that Expiretoken failed only from the error response WCF produces when the
        /// exception escapes.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ExpireToken", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public void ExpireToken()
        {
             new ServicesMapper().Expiretoken();
        }
        #endregion ExpireToken
        #region 1.08 CompanyLogin
        /// <summary>
        /// Uses the same LoginRequest and AuthenticationResponse types as Login and ComporLogin;
        /// only the mapper method differs. A change to either type alters the wire format of all
        /// three login routes.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "CompanyLogin", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public AuthenticationResponse CompanyLogin(LoginRequest request)
        {
            return new ServicesMapper().CompanyLogin(request);
        }
        #endregion 1.08 CompanyLogin
        #region 1.09 ComporLogin

        /// <summary>
        /// Third login route over the same request and response types, dispatched to the mapper's
        /// ComporLogin.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ComporLogin", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public AuthenticationResponse ComporLogin(LoginRequest request)
        {
            return new ServicesMapper().ComporLogin(request);
        }
        #endregion 1.09 ComporLogin
        /// <summary>
        /// The body is a JSON string with the email, and the reply is a bare JSON true or false,
        /// not an object with a flag inside.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "IsCustomerDuplicateEmail", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public bool IsCustomerDuplicateEmail(string Email)
        {
            return new ServicesMapper().IsCustomerDuplicateEmail(Email);
        }
        #region 1.10 FCM Token

        /// <summary>
        /// Skips ServicesMapper and calls FCMTokenEntity directly, returning the FCMTokenMapper
        /// that AddUpdateToken produces. Whether a token is added or an existing one updated is
        /// decided inside AddUpdateToken, not here.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "AddUpdateFCMToken", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public FCMTokenMapper AddUpdateFCMToken(FCMTokenMapper fCMTokenMapper)
        {
            return new FCMTokenEntity().AddUpdateToken(fCMTokenMapper);
        }

        #endregion

        #region 1.11 ValidateLicense
        /// <summary>
        /// Parameterless, like Logout; the mapper gathers whatever data it validates and builds the
        /// ValidateLicenseMapper it returns.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ValidateLicense", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ValidateLicenseMapper ValidateLicense()
        {
            return new ServicesMapper().ValidateLicense();
        }

        

        #endregion

        #endregion 1.0 Authentication APIs

        #region 2.0 Customer APIs


        #region 2.0 IsDuplicateCustomerName
        /// <summary>
        /// Bare style allows only one body parameter, so the values being checked travel together
        /// in DuplicateFirstNameLastNameRequest. Adding a second parameter would require a wrapped
        /// body style, which changes the JSON clients must send.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "IsDuplicateCustomerName", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public bool IsDuplicateCustomerName(DuplicateFirstNameLastNameRequest duplicateFirstNameLastNameRequest)
        {
            return new ServicesMapper().IsDuplicateCustomerName(duplicateFirstNameLastNameRequest);
        }
        #endregion 2.O IsDuplicateCustomerName

        #region 2.1 GetAllCustomer
        /// <summary>
        /// Unlike its neighbours, this method has no OperationContract. WCF turns only methods with
        /// that attribute into operations of the class-level contract; the WebInvoke attribute
        /// alone does not add one.
        /// </summary>
        [WebInvoke(UriTemplate = "GetAllCustomer", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListCustomerResponse GetAllCustomer()
        {
            return new ServicesMapper().GetAllCustomer();
        }
        #endregion

        #region 2.2 SaveCustomer
        /// <summary>
        /// The CustomerRequest body goes unchanged to the mapper. CustomerResponse is also the
        /// return type of GetCustomerByID, so editing that type changes both replies.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "SaveCustomer", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public CustomerResponse SaveCustomer(CustomerRequest customerRequest)
        {
            return new ServicesMapper().SaveCustomer(customerRequest);
        }
        #endregion

        #region 2.3 GetCustomerAutoComplete
        /// <summary>
        /// Calls CustomerEntity directly rather than going through ServicesMapper, passing true as
        /// the second argument; what that flag selects is defined in GetCustomerSearchText. The
        /// reply is a plain JSON array of strings, for example ["a","b"].
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetCustomerAutoComplete", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public List<string> GetCustomerAutoComplete(string searchText)
        {
            return new CustomerEntity().GetCustomerSearchText(searchText, true);
        }
        #endregion

        #region 2.4 DeleteCreditCard
        /// <summary>
        /// The DeleteCreditCardRequest body has to supply both AuthorizedPaymentProfileID and
        /// CustomerID, because Delete receives the two together.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "DeleteAuthorizedPaymentProfile", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public Response DeleteAuthorizedPaymentProfile(DeleteCreditCardRequest deleteCreditCardRequest)
        {
            var response = new Response();
            // Returns the Response produced by Delete on AuthorizedPaymentProfileEntity. A JSON
            // null body leaves the parameter null, so reading the two IDs throws a
            // NullReferenceException before the entity is reached.
            return new AuthorizedPaymentProfileEntity().Delete(deleteCreditCardRequest.AuthorizedPaymentProfileID, deleteCreditCardRequest.CustomerID);
        }
        #endregion

        #region 2.5 Customer Registration
        /// <summary>
        /// Bare style never puts parameter names on the wire, so the spelling of registraionRequest
        /// can be changed without affecting clients. The body is the RegistrationRequest members at
        /// top level.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "Registration", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public RegistrationResponse Registration(RegistrationRequest registraionRequest)
        {

            return new ServicesMapper().Registration(registraionRequest);
           
        }
        #endregion

        #region 2.6 ChangePassword
        /// <summary>
        /// Passes ChangePasswordRequest to the mapper unchanged. ChangeComporPassword, further
        /// down, follows the same pattern with its own request and response types.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ChangePassword", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ChangePasswordResponse ChangePassword(ChangePasswordRequest request)
        {

            return new ServicesMapper().ChangePassword(request);
        }
        #endregion
        #region 2.7 GetCustomerByID
        /// <summary>
        /// The method is named GetCustomer, but clients call the route GetCustomerByID. The body is
        /// a bare JSON number such as 42, which is bound to the long customerID.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetCustomerByID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public CustomerResponse GetCustomer(long customerID)
        {
            return new ServicesMapper().GetCustomerByID(customerID);
        }
        #endregion
        #region 2.8 GetCustomerByEmail
        /// <summary>
        /// Reads a JSON string body with the email and returns ForgetPasswordResponse rather than
        /// CustomerResponse. The reply therefore has that type's members, not those of the
        /// GetCustomerByID reply.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetCustomerByEmail", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ForgetPasswordResponse GetCustomerByEmail(string email)
        {
            return new ServicesMapper().GetCustomerByEmail(email);
        }
        #endregion
        #region 2.9 GetEmailByCstomerName
        /// <summary>
        /// ForgetEmailRequest is passed through untouched, and the ForgetEmailResponse comes back
        /// exactly as the mapper builds it.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetEmailByCustomerName", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ForgetEmailResponse GetEmailByCustomerName(ForgetEmailRequest forgetEmailRequest)
        {
            return new ServicesMapper().GetEmailByCustomerName(forgetEmailRequest);
        }
        #endregion
        #region 3.0 GetAllCustomerBySearch
        /// <summary>
        /// Returns ListCustomerResponse, the same type GetOperatorBySearch uses. The raw body
        /// string is the search text, and the mapper decides how it is matched.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllCustomerBySearch", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListCustomerResponse GetAllCustomerBySearch(string searchText)
        {
            return new ServicesMapper().GetAllCustomerBySearch(searchText);
        }
        #endregion
        #region 3.1 GetAllCustomerShortDetailBySearch
        /// <summary>
        /// Takes the same kind of string input as GetAllCustomerBySearch but replies with
        /// ListCustomerFullNameAndIDResponse, a separate type. Clients must not assume the two
        /// replies have the same shape.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllCustomerShortDetailBySearch", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListCustomerFullNameAndIDResponse GetAllCustomerShortDetailBySearch(string searchText)
        {
            return new ServicesMapper().GetAllCustomerShortDetailBySearch(searchText);
        }
        #endregion
        #region 3.2 IsCustomerBlackListed
        /// <summary>
        /// A bare JSON number in, a bare JSON boolean out, with the decision made entirely by the
        /// mapper.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "IsCustomerBlackListed", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public bool IsCustomerBlackListed(long CustomerID)
        {
            return new ServicesMapper().IsCustomerBlackListed(CustomerID);
        }
        #endregion
        #endregion 2.0 Customer APIs

        #region 3.0 Company APIs
        #region 3.0 GetCompanyById
        /// <summary>
        /// The body is a JSON number read as a long. CompanyResponse is also the return type of
        /// SaveCompany, so a change to it affects both routes.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetCompanyByID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public CompanyResponse GetCompanyByID(long companyID)
        {
            return new ServicesMapper().GetCompanyByID(companyID);
        }
        #endregion
        #region 3.0 GetComporByID
        /// <summary>
        /// Same pattern as GetCompanyByID, but over ComporResponse, which SaveCompor also returns.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetComporByID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ComporResponse GetComporByID(long comporID)
        {
            return new ServicesMapper().GetComporByID(comporID);
        }
        #endregion
        #region 3.0 SaveCompany
        /// <summary>
        /// The CompanyRequest body is passed through unchanged, and the mapper's CompanyResponse is
        /// returned as is.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "SaveCompany", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public CompanyResponse SaveCompany(CompanyRequest companyRequest)
        {
            return new ServicesMapper().SaveCompany(companyRequest);
        }
        #endregion

        #region 3.0 SaveCompor
        /// <summary>
        /// Passes ComporRequest to the mapper and relays its ComporResponse, mirroring SaveCompany.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "SaveCompor", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ComporResponse SaveCompor(ComporRequest comporRequest)
        {
            return new ServicesMapper().SaveCompor(comporRequest);
        }
        #endregion
        #endregion 3.0 Company APIs

        #region 4.0 Operator

        #region 4.1 GetOperatorBySearch
        /// <summary>
        /// Replies with ListCustomerResponse, the customer list type, not ListOperatorResponse. A
        /// client parsing this reply must expect the customer shape.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetOperatorBySearch", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListCustomerResponse GetOperatorBySearch(string searchText)
        {
            return new ServicesMapper().GetOperatorBySearch(searchText);
        }
        #endregion 4.1 GetOperatorBySearch

        #region 4.2 AddEditNewOperator
        /// <summary>
        /// Shares OperatorRequest and OperatorResponse with SaveOtherOperator, but calls a
        /// different mapper method. The same body posted to the two routes can therefore be handled
        /// differently.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "AddEditNewOperator", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public OperatorResponse AddEditNewOperator(OperatorRequest operatorRequest)
        {
            return new ServicesMapper().AddEditNewOperator(operatorRequest);
        }
        #endregion 4.2 AddEditNewOperator

        #region 4.3 GetAllOperatorByCustomerID
        /// <summary>
        /// The body is a JSON number for the customer; the reply is ListOperatorResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllOperatorByCustomerID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListOperatorResponse GetAllOperatorByCustomerID(long customerID)
        {
            return new ServicesMapper().GetAllOperatorByCustomerID(customerID);
        }
        #endregion 4.3 GetAllOperatorByCustomerID
        #region 4.4 GetAllOperatorOccupantByCustomerID
        /// <summary>
        /// The route drops the Get prefix of the method name. Unlike GetAllOperatorByCustomerID,
        /// this method takes an OperatorOccupantRequest object rather than a bare number, but
        /// returns the same ListOperatorResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "AllOperatorOccupantByCustomerID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListOperatorResponse GetAllOperatorOccupantByCustomerID(OperatorOccupantRequest operatorOccupantRequest)
        {
            return new ServicesMapper().GetAllOperatorOccupantByCustomerID(operatorOccupantRequest);
        }
        #endregion 4.4 GetAllOperatorOccupantByCustomerID
        #region 4.5 GetOperatorByID
        /// <summary>
        /// A JSON number in; a single OperatorResponse out, the type also returned by
        /// AddEditNewOperator and UpdateOperator.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetOperatorByID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public OperatorResponse GetOperatorByID(long operatorID)
        {
            return new ServicesMapper().GetOperatorByID(operatorID);
        }
        #endregion 4.5 GetOperatorByID
        #region 4.6 UpdateOperator
        /// <summary>
        /// The parameter type has the same name as the method.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "UpdateOperator", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public OperatorResponse UpdateOperator(UpdateOperator updateOperator)
        {
            // Only operatorID and emailAddress are read from the body and passed as two separate
            // arguments, so the mapper never sees the UpdateOperator object itself, and any other
            // members it carries are ignored here. A null body throws at this line, before the
            // mapper is called.
            return new ServicesMapper().UpdateOperator(updateOperator.operatorID, updateOperator.emailAddress);
        }
        #endregion 4.6 UpdateOperator
        #region 4.7 IsOperatorHasSignOnLocation

        /// <summary>
        /// The parameter has the same name as its type, OperatorSignOnFileRequest. Inside the
        /// method, C# binds that identifier to the parameter.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "IsOperatorHasSignOnLocation", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public OperatorSignOnFileResponse IsOperatorHasSignOnLocation(OperatorSignOnFileRequest OperatorSignOnFileRequest)
        {
            return new ServicesMapper().IsOperatorHasSignOnLocation(OperatorSignOnFileRequest);
        }
        #endregion 4.7 IsOperatorHasSignOnLocation

        #region 4.8 Save Others Operator

        /// <summary>
        /// Routed as SaveOperator while the method and the mapper call are both SaveOtherOperator,
        /// so clients and the mapper use different names for the same operation.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "SaveOperator", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public OperatorResponse SaveOtherOperator(OperatorRequest operatorRequest)
        {
            return new ServicesMapper().SaveOtherOperator(operatorRequest);
        }
        #endregion 4.8 Save Others Operator
        #endregion 4.0 Operator

        #region 4.5 Occupant

        #region 4.5.1 Save Occupant

        /// <summary>
        /// OccupantMapper is both the body and the reply, so the client gets back the instance the
        /// mapper returns after saving.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "SaveOccupant", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public OccupantMapper SaveOccupant(OccupantMapper occupant)
        {
            return new ServicesMapper().SaveOccupant(occupant);
        }
        #endregion 4.5.1

        #region 4.6.1 Get OccupantList By OperatorID

        /// <summary>
        /// A JSON number in, a JSON array of OccupantMapper out.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetOccupantListByOperatorID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public List<OccupantMapper> GetOccupantListByOperatorID(long OperatorId)
        {
            return new ServicesMapper().GetOccupantListByOperatorID(OperatorId);
        }
        #endregion 4.6.1

        #region 4.6.2 Get Occupant By OccupantID

        /// <summary>
        /// The body is the occupant ID as a JSON number; the mapper builds the single
        /// OccupantMapper returned.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetOccupantByID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public OccupantMapper GetOccupantByID(long OccupantID)
        {
            return new ServicesMapper().GetOccupantByID(OccupantID);
        }

        #endregion 4.6.2
        #region 4.6.3 Remove Occupant By ID
        /// <summary>
        /// Calls the mapper's RemoveOccupant and relays the long it returns as a bare JSON number.
        /// What that number means is set by the mapper, not by this method.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "RemoveOccupantById", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public long RemoveOccupantById(long OccupantID)
        {
            return new ServicesMapper().RemoveOccupant(OccupantID);
        }

        #endregion
        #region 4.6.4 Check Occupant Refrence
        /// <summary>
        /// Relays the mapper's boolean for the given occupant ID without interpreting it.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "CheckOccupantRefrence", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public bool CheckOccupantRefrence(long OccupantID)
        {
           return new ServicesMapper().CheckOccupantRefrence(OccupantID);
        }

        #endregion

        #region 4.6.5 Search Existing Occupant
        /// <summary>
        /// One operation under three names: the route is GetExistingOccupant, the method is
        /// SearchExistingOccupant, and the mapper call is GetOccupantBySearch. The reply is a JSON
        /// array of OccupantresponseSearch.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetExistingOccupant", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public List<OccupantresponseSearch> SearchExistingOccupant(SearchExistingOccupant searchExistingOccupant)
        {
            return new ServicesMapper().GetOccupantBySearch(searchExistingOccupant);
        }
       
        #endregion

        #region 4.6.6 Add Searched Occupant
        /// <summary>
        /// The parameter type is the element type that SearchExistingOccupant returns, so a client
        /// can post back one item from that result unchanged.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "AddSearchedOccupant", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public void AddSearchedOccupant(OccupantresponseSearch occupantresponseSearch)
        {
             // The mapper's work is the only effect: the method is void, so the client receives an
             // empty body on success.
             new ServicesMapper().AddSearchedOccupant(occupantresponseSearch);
      
        }

        #endregion

        #region 4.7 Add Default Occupant
        /// <summary>
        /// The body is the operator ID as a JSON number, and the reply is whatever
        /// SelectedOccupantList the mapper returns.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "AddDefaultOccupant", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public SelectedOccupantList AddDefaultOccupant(long OperatorID)
        {

            return new ServicesMapper().AddDefaultOccupant(OperatorID);
        }

        #endregion
        #endregion


        #region 5.0 Location

        /// <summary>
        /// Parameterless; the reply is ListStateResponse built by the mapper.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllState", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListStateResponse GetAllState()
        {
            return new ServicesMapper().GetAllState();
        }

        /// <summary>
        /// Uses MOWSettingMapper instead of ServicesMapper, and the route omits the Get prefix. The
        /// body is a JSON string with the setting name, and MOWSettingResponse is returned as
        /// built.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "MOWSettingByName", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public MOWSettingResponse GetMOWSettingByName(string name)
        {
            return new MOWSettingMapper().GetMOWSettingValueByName(name);

        }
        /// <summary>
        /// Also goes through MOWSettingMapper and takes no input. The reply type is
        /// DefineOperatorOccupant.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetEntityDefination", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public DefineOperatorOccupant GetEntityDefination()
        {
            return new MOWSettingMapper().GetEntityDefination();

        }



        #endregion
        #region 5.1 Destination
        #region 5.1.1 GetAllDestination
        /// <summary>
        /// The route and the method share the spelling GetAllDestiantion, and clients must use that
        /// exact spelling. Takes no body.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllDestiantion", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListLocationResponse GetAllDestiantion()
        {
            return new ServicesMapper().GetAllDestiantion();
        }
        /// <summary>
        /// Returns the same ListLocationResponse type as GetAllDestiantion, which lets a client
        /// read both replies with one parser.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllTypeDestiantion", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListLocationResponse GetAllTypeDestiantion()
        {
            return new ServicesMapper().GetAllTypeDestiantion();
        }
        /// <summary>
        /// Unlike most ID parameters in this class, locationid is an int, so a JSON number outside
        /// the Int32 range cannot be bound to it.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetLocationByID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public LocationResponse GetLocationByID(int locationid)
        {
            return new ServicesMapper().GetLocationByID(locationid);
        }

        [OperationContract]
        [WebInvoke(UriTemplate = "GetCustomerPickupLocationByDestination", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListCustomerPickupLocationResponse GetCustomerPickupLocationByDestination(CustomerPickupLocationRequest request)
        {
            // Only destinationID and deviceTypeID are taken from the body and passed as two
            // arguments. A null body throws here before the mapper runs.
            return new ServicesMapper().GetCustomerPickupLocationByDestination(request.destinationID,request.deviceTypeID);
        }
        #endregion

        #region 5.1.3 GetDeviceTypeByLocation
        /// <summary>
        /// The body is an int location ID. The reply type is ListRestricatedDeviceResponse, which
        /// differs from the ListDeviceTypeResponse returned by
        /// GetRestrictedDeviceDetailByLocationID.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetDeviceByLocationID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListRestricatedDeviceResponse GetDeviceByLocationID(int locationID)
        {
            return new ServicesMapper().GetDeviceByLocationID(locationID);
        }
        #endregion

        #region 5.1.4 Get Device Detail By Device ID

        /// <summary>
        /// Takes a long device type ID and returns a single DeviceTypeResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetDeviceTypeByID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public DeviceTypeResponse GetDeviceTypeByID(long deviceTypeID)
        {
            return new ServicesMapper().GetDeviceTypeByID(deviceTypeID);
        }
        #endregion
        #region 5.1.5 Get All Device type
        /// <summary>
        /// RequestFormat and ResponseFormat are named arguments, so listing them in a different
        /// order has no effect; the configuration matches every other operation.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllDeviceType", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json)]
        public ListDeviceTypeResponse GetAllDeviceType()
        {
            return new ServicesMapper().GetAllDeviceType();
        }
        #endregion
        #region 5.1.6 Get Restricted Device Detail By Location ID
        /// <summary>
        /// Returns ListDeviceTypeResponse, the same type as GetAllDeviceType. The result for one
        /// int location therefore has the shape of the full device type list.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetRestrictedDeviceDetailByLocationID", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json)]
        public ListDeviceTypeResponse GetRestrictedDeviceDetailByLocationID(int locationID)
        {
            return new ServicesMapper().GetRestrictedDeviceDetailByLocationID(locationID);
        }
        #endregion
        #region 5.1.7 Validate Order Time
        /// <summary>
        /// The parameter type has the same name as the method. The same type goes in and comes out,
        /// and the client receives the instance returned by the mapper.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ValidateOrderTime", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ValidateOrderTime ValidateOrderTime(ValidateOrderTime validateOrderTime)
        {
            return new ServicesMapper().ValidateOrderTime(validateOrderTime);
        }
        #endregion
        #region 5.1.8 Validate Order List Time
        /// <summary>
        /// The list form of ValidateOrderTime: a JSON array in, a JSON array of the same element
        /// type out, handled in a single mapper call.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ValidateOrderListTime", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public List<ValidateOrderTime> ValidateOrderListTime(List<ValidateOrderTime> validateOrderListTime)
        {
            return new ServicesMapper().ValidateOrderListTime(validateOrderListTime);
        }
        #endregion

        #region 5.1.9 GetOrderBillingProfile
        [OperationContract]
        [WebInvoke(UriTemplate = "GetOrderBillingProfile", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public GetOrderBillingProfileResponse GetOrderBillingProfile(GetOrderBillingProfileRequest getOrderBillingProfileRequest)
        {
            // GetOrderBillingProfileRequest goes to the mapper unchanged, and the mapper's
            // GetOrderBillingProfileResponse is returned as is.
            return new ServicesMapper().GetOrderBillingProfile(getOrderBillingProfileRequest);
        }

        #endregion

        #region 5.2 Cancellation

        #region 5.2.1 CancelOrderByOrderId

        /// <summary>
        /// Returns a plain string, which is serialized as a JSON string literal with quotes. A
        /// client must read a quoted string here, not an object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "CancelOrderByOrderId", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public string CancelOrderByOrderId(CancelOrderModel cancelOrderModel)
        {
            return new ServicesMapper().CancelOrderByOrderId(cancelOrderModel);
        }
        #endregion

        #endregion

        #region 5.3 GetOrderDetailsByOrderId

        #region 5.3.1 GetOrderDetailsById

        /// <summary>
        /// The route ends in OrderID, while the mapper method is GetOrderDetailsById. The body is a
        /// JSON number, and the reply is a ProductDetailMapper.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetOrderDetailsByOrderID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ProductDetailMapper GetOrderDetailsByOrderID(long OrderId)
        {
            return new ServicesMapper().GetOrderDetailsById(OrderId);
        }


        #endregion

        #endregion

        #region 5.4 Resend Attestation To Renter
        [OperationContract]
        [WebInvoke(UriTemplate = "ReSendAttestation", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public string ReSendAttestation(ResendAttestationMapper resendAttestationMapper)
        {
            // The ResendAttestationMapper body goes to the mapper, and its string result is sent
            // back as a JSON string literal.
            return new ServicesMapper().ReSendAttestation(resendAttestationMapper);
        }
        #endregion
        #endregion 5.0 End Destination

        #region 6.0 Order

        #region 6.1  GetCustomerOrderHistory  

        /// <summary>
        /// The body is a long customer ID; the reply is ListOrderHistory, the same type as
        /// GetCompanyOrderHistoryById.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetCustomerOrderHistory", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListOrderHistory GetCustomerOrderHistory(long CustomerId)
        {
            return new ServicesMapper().GetCustomerOrderHistory(CustomerId);
        }
        #endregion 6.1

        #region 5.2 GetCompanyOrderHistoryById

        /// <summary>
        /// CompanyID is an int here but a long in GetCompanyByID. A company ID of 3000000000 binds
        /// to GetCompanyByID but cannot be bound here, because it is larger than 2147483647.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetCompanyOrderHistoryById", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListOrderHistory GetCompanyOrderHistoryById(int CompanyID)
        {
            return new ServicesMapper().GetCompanyOrderHistoryById(CompanyID);
        }
        #endregion 5.2



        #region 6.2 Order List Request

        /// <summary>
        /// Accepts a JSON array of EquipmentOrderRequest but returns a single
        /// EquipmentOrderResponse for the whole list, the same type SaveOrder returns for one
        /// order.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "SaveOrderList", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public EquipmentOrderResponse SaveOrderList(List<EquipmentOrderRequest> request)
        {
            return new ServicesMapper().SaveOrderList(request);
        }


        #endregion
        
        #region 6.2 Order Request

        /// <summary>
        /// The single-order form: one EquipmentOrderRequest body, passed unchanged to the mapper.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "SaveOrder", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public EquipmentOrderResponse SaveOrder(EquipmentOrderRequest request)
        {
             return new ServicesMapper().SaveOrder(request);
        }


        #endregion
        #region 6.3 Save Order Company
        
        /// <summary>
        /// Routed as SaveCompOrder; the CompEquipmentOrderRequest body goes to the mapper's
        /// SaveCompanyOrder.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "SaveCompOrder", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public EquipmentOrderResponse SaveCompOrder(CompEquipmentOrderRequest request)
        {
            return new ServicesMapper().SaveCompanyOrder(request);
        }
        #endregion

        #region 6.3 CheckIsCustomerSecondOrder
        /// <summary>
        /// Returns a long, not a boolean, so clients receive a JSON number whose meaning is decided
        /// by the mapper.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "CheckIsCustomerSecondOrder", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public long CheckIsCustomerSecondOrder(long customerID)
        {
            return new ServicesMapper().CheckIsCustomerSecondOrder(customerID);
        }
        #endregion

        #region 6.4 UpdateBounceBack
        /// <summary>
        /// Void: the UpdateBounceBackRequest is handed to the mapper and the client gets an empty
        /// body, with no confirmation object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "UpdateBounceBack", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public void UpdateBounceBack(UpdateBounceBackRequest updateBounceBackRequest)
        {
             new ServicesMapper().UpdateBounceBack(updateBounceBackRequest);
        }
        #endregion
        #endregion 6.0 Order End

        #region 7.0 Inventory

        #region 7.1 RentalAvaibility

        /// <summary>
        /// RentalAvaibilityRequest in, RentalAvaibilityResponse out, with both spelled as declared
        /// and the availability decided entirely by the mapper.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "RentalAvaibility", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public RentalAvaibilityResponse RentalAvaibility(RentalAvaibilityRequest rentalAvaibilityRequest)
        {
            return new ServicesMapper().RentalAvaibility(rentalAvaibilityRequest);
        }
        #endregion
        #region 7.2 GetDeviceStyleByIDs

        /// <summary>
        /// Takes a single DeviceStyleByIDsRequest object and returns ListInventoryResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetDeviceStyleByIDs", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListInventoryResponse GetDeviceStyleByIDs(DeviceStyleByIDsRequest getDeviceStyleByIDs)
        {

            return new ServicesMapper().GetDeviceStyleByIDs(getDeviceStyleByIDs);
        }
        #endregion
        #region 7.3 GetInventoryBYID

        /// <summary>
        /// Given the same int inventory ID, this route returns a single InventoryResponse, while
        /// GetInventoryDetailByInventoryID returns a ListInventoryResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetInventoryBYID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public InventoryResponse GetInventoryBYID(int inventoryID)
        {
            return new ServicesMapper().GetInventoryBYID(inventoryID);
        }
        #endregion
        #region 7.4 GetInventoryDetailById
        [OperationContract]
        [WebInvoke(UriTemplate = "GetInventoryDetailByInventoryID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListInventoryResponse GetInventoryDetailByInventoryID(int inventoryID)
        {
            // Returns a list type for a single int ID; the number of entries is decided by the
            // mapper.
            return new ServicesMapper().GetInventoryDetailByInventoryID(inventoryID);
        }
        #endregion
        #region 7.5  GetRestrictedAccessoryByLocationID
        [OperationContract]
        [WebInvoke(UriTemplate = "GetRestrictedAccessoryByLocationID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListAccessoryResponse GetRestrictedAccessoryByLocationID(int locationID)
        {
            // An int location ID in, ListAccessoryResponse out, the same reply type as the
            // device-type variant below.
            return new ServicesMapper().GetRestrictedAccessoryByLocationID(locationID);
        }
        #endregion
        #region 7.6 RestrictedAccessoryByDeviceTypeID

        /// <summary>
        /// The route omits the Get prefix. The filter arrives as an AccessoryTypeRequest object
        /// rather than a bare ID.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "RestrictedAccessoryByDeviceTypeID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListAccessoryResponse GetRestrictedAccessoryByDeviceTypeID(AccessoryTypeRequest accessoryTypeRequest)
        {
            return new ServicesMapper().GetRestrictedAccessoryByDeviceTypeID(accessoryTypeRequest);
        }
        #endregion

        #endregion 7.0 Inventory End

        #region 8.0 Payment Profile

        #region 8.1 GetAllCardType

        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllCardType", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListCardTypeResponse GetAllCardType()
        {
            // Parameterless; relays the mapper's ListCardTypeResponse.
            return new ServicesMapper().GetAllCardType();
        }
        #endregion
        #region 8.1 GetAllPaymentProfileByCustomerID
        /// <summary>
        /// The body is a long customer ID; ListAuthorizePaymentResponse comes back as built.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllPaymentProfileByCustomerID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListAuthorizePaymentResponse GetAllPaymentProfileByCustomerID(long customerID)
        {
            return new ServicesMapper().GetAllPaymentProfileByCustomerID(customerID);
        }
        #endregion

        #region 8.2 Authorize Payment Request
        /// <summary>
        /// Routed as AuthorizePaymentRequest while the method is CreatePaymentProfile; clients see
        /// only the route. The AuthorizePaymentRequest body is passed on unchanged.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "AuthorizePaymentRequest", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public AuthorizePaymentResponse CreatePaymentProfile(AuthorizePaymentRequest authorizedPaymentRequest)
        {
            return new ServicesMapper().CreatePaymentProfile(authorizedPaymentRequest);
        }
        #endregion

        #region 8.3 GetAllPaymentMethodForCustomer
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllPaymentMethodForCustomer", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListPaymentMethodResponse GetAllPaymentMethodForCustomer()
        {
            // Takes no input, and the customer list of payment methods comes wholly from the
            // mapper.
            return new ServicesMapper().GetAllPaymentMethodForCustomer();
        }
        #endregion

        #region 8.4 GetAllPaymentMethodForCompany
        /// <summary>
        /// Same reply type as the customer variant. The two differ only in which mapper method is
        /// called.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllPaymentMethodForCompany", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListPaymentMethodResponse GetAllPaymentMethodForCompany()
        {
            return new ServicesMapper().GetAllPaymentMethodForCompany();
        }
        #endregion

        #endregion 8.0 Payment Profile End

        #region 9.0 Billing Profile

        #region 9.1 GetRentalPrice

        /// <summary>
        /// RentalPriceRequest is shared by this route and four others: the list form,
        /// extension-day, bonus-day, and the bonus-day list. A member added to or removed from it
        /// changes what all five accept.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetRentalPrice", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public BillingProfileResponse GetRentalPrice(RentalPriceRequest rentalPriceReques)
        {
            return new ServicesMapper().GetRentalPrice(rentalPriceReques);
        }

        #endregion

        #region 9.2 GetRentalPriceList
        /// <summary>
        /// The same input as GetRentalPrice, but the reply is a JSON array of
        /// BillingProfileResponse instead of a single object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetRentalPriceList", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public List<BillingProfileResponse> GetRentalPriceList(RentalPriceRequest rentalPriceReques)
        {
            return new ServicesMapper().GetRentalPriceList(rentalPriceReques);
        }

        #endregion

        #region 9.3 GetRentalRatesByDeviceID
        /// <summary>
        /// Takes a RentalListRequest rather than RentalPriceRequest, and returns ListRentalRates.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetRentalRatesByDeviceID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListRentalRates GetRentalRatesByDeviceID(RentalListRequest rentalListRequest)
        {
            return new ServicesMapper().GetRentalRatesByDeviceID(rentalListRequest);
        }

        #endregion

        #region 9.4 GetExtensionDayBillingProfileInfo

        /// <summary>
        /// Same request type as GetRentalPrice. The extension-day calculation is chosen by the
        /// mapper method called, not by anything in the request here.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetExtensionDayBillingProfileInfo", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public BillingProfileResponse GetExtensionDayBillingProfileInfo(RentalPriceRequest rentalPriceReques)
        {
            return new ServicesMapper().GetExtensionDayBillingProfileInfo(rentalPriceReques);
        }

        #endregion
        #region 9.5 ApplyBonus
        /// <summary>
        /// EquipmentOrderModelRequest is both the body and the reply, so the client gets back the
        /// order model as the mapper returns it.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ApplyBonus", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public EquipmentOrderModelRequest ApplyBonus(EquipmentOrderModelRequest equipmentOrderModel)
        {
            return new ServicesMapper().ApplyBonus(equipmentOrderModel);
        }
        #endregion
        #region 9.6 GetBonusDayBillingProfileInfo
        /// <summary>
        /// Single-object bonus-day pricing over RentalPriceRequest; compare the list form just
        /// below.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetBonusDayBillingProfileInfo", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public BillingProfileResponse GetBonusDayBillingProfileInfo(RentalPriceRequest rentalPriceReques)
        {
            return new ServicesMapper().GetBonusDayBillingProfileInfo(rentalPriceReques);
        }
        #endregion
        #region 9.7 GetBonusDayBillingProfileInfoList

        /// <summary>
        /// The list form of GetBonusDayBillingProfileInfo; a JSON array comes back.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetBonusDayBillingProfileInfoList", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public List<BillingProfileResponse> GetBonusDayBillingProfileInfoList(RentalPriceRequest rentalPriceReques)
        {
            return new ServicesMapper().GetBonusDayBillingProfileInfoList(rentalPriceReques);
        }

        #endregion
        #endregion 9.0 Billing Profile End

        #region 9.8 Promotion

        #region 9.8.1 GetPromotionDetailByLocationIDNCode
        /// <summary>
        /// PromoCodeRequest goes to the mapper unchanged, and PromoCodeResponse is returned as
        /// built.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetPromotionDetailByLocationIDNCode", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public PromoCodeResponse GetPromotionDetailByLocationIDNCode(PromoCodeRequest promoCodeRequest)
        {
            return new ServicesMapper().GetPromotionDetailByLocationIDNCode(promoCodeRequest);
        }

        #endregion


        #endregion

        #region 10.0 Pickup Instruction

        #region 10.1 GetPickupInstructionByLocationandDeviceTypeId

        /// <summary>
        /// Both pickup-instruction routes take PickupInstructionRequest and return
        /// PickupInstructionResponse. Only the mapper method decides what is looked up.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetPickupInstructionByLocationandDeviceTypeId", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public PickupInstructionResponse GetPickupInstructionByLocationandDeviceTypeId(PickupInstructionRequest pickupInstructionRequest)
        {
            return new ServicesMapper().GetPickupInstructionByLocationandDeviceTypeId(pickupInstructionRequest);
        }

        #endregion

        #region 10.2 GetPickupInstructionDetailByDeviceLocationAndPickupLocation

        /// <summary>
        /// Shares its request and reply types with the route above; a client picks the behaviour by
        /// URL alone.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetPickupInstructionDetailByDeviceLocationAndPickupLocation", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public PickupInstructionResponse GetPickupInstructionDetailByDeviceLocationAndPickupLocation(PickupInstructionRequest pickupInstructionRequest)
        {
            return new ServicesMapper().GetPickupInstructionDetailByDeviceLocationAndPickupLocation(pickupInstructionRequest);
        }

        #endregion

        #endregion

        #region 11.0 GetDevicePropertyOptionsBy

        #region 11.1 GetDevicePropertyOptionsBy

        /// <summary>
        /// Takes a long property ID and returns ListDevicePropertyOptionResponse, the same type as
        /// the parameterless GetDevicePropertyOptions.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetDevicePropertyOptionsBy", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json)]
        public ListDevicePropertyOptionResponse GetDevicePropertyOptionsBy(long devicePropertyID)
        {
            return new ServicesMapper().GetDevicePropertyOptionsBy(devicePropertyID);
        }

        #endregion
        #region 11.2 GetDevicePropertyOptions
        /// <summary>
        /// The unfiltered counterpart of GetDevicePropertyOptionsBy; it takes no body.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetDevicePropertyOptions", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json)]
        public ListDevicePropertyOptionResponse GetDevicePropertyOptions()
        {
            return new ServicesMapper().GetDevicePropertyOptions();
        }

        #endregion
    

        #endregion End 11.0 GetDevicePropertyOptionsBy

        #region 12.0 GetComporGetAccountDetails
        /// <summary>
        /// A long ID in, ListComporAccountDetailResponse out.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetComporAccountDetails", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json)]
        public ListComporAccountDetailResponse GetComporAccountDetails(long comporID)
        {
            return new ServicesMapper().GetComporAccountDetails(comporID);
        }
        #endregion
        #region 13.0 ChangeComporPassword 
        /// <summary>
        /// Uses its own ChangeComporPasswordRequest and ChangeComporPasswordResponse types,
        /// separate from those of ChangePassword.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ChangeComporPassword", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ChangeComporPasswordResponse ChangeComporPassword(ChangeComporPasswordRequest request)
        {

            return new ServicesMapper().ChangeComporPassword(request);
        }
        #endregion
        #region 14.0 GetComporByEmail
        /// <summary>
        /// Counterpart of GetCustomerByEmail: a JSON string with the email in,
        /// ForgetComporPasswordResponse out.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetComporByEmail", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ForgetComporPasswordResponse GetComporByEmail(string email)
        {
            return new ServicesMapper().GetComporByEmail(email);
        }
        #endregion
        #region 15.0 Terms And Notifications


        #region 15.1 GetDeviceTermNCondition

        /// <summary>
        /// ReceiptTemplateRequest in, ReceiptTemplateResponse out; GetRewardPolicy returns the same
        /// response type without any input.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetDeviceTermNCondition", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ReceiptTemplateResponse GetDeviceTermNCondition(ReceiptTemplateRequest termnconreq)
        {
            return new ServicesMapper().GetDeviceTermNCondition(termnconreq);
        }

        /// <summary>
        /// Parameterless. The ReceiptTemplateResponse is filled by the mapper's GetRewardPolicy.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetRewardPolicy", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ReceiptTemplateResponse GetRewardPolicy()
        {
            return new ServicesMapper().GetRewardPolicy();
        }

        #endregion

        #region 15.2 OrderNotification

        /// <summary>
        /// The method has the same name as its parameter type and is routed as
        /// OrderNotificationEmail. It is void, so the client sees no reply body.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "OrderNotificationEmail", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public void OrderNotificationModel(OrderNotificationModel ordernotificationmodel)
        {
            new ServicesMapper().OrderNotificationModel(ordernotificationmodel);
        }

		#endregion

		#region 15.2 Comporation OrderNotification

		/// <summary>
		/// Same pattern as the route above, with CompOrderNotificationModel, and routed as
		/// CompOrderNotificationEmail.
		/// </summary>
		[OperationContract]
		[WebInvoke(UriTemplate = "CompOrderNotificationEmail", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
		public void CompOrderNotificationModel(CompOrderNotificationModel ordernotificationmodel)
		{
			new ServicesMapper().CompOrderNotificationModel(ordernotificationmodel);
		}

		#endregion

		#region 15.3 Get Same Day Reservation

		/// <summary>
		/// The short route GetSameDayReservation maps to a long method name, and the mapper method
		/// has that same long name.
		/// </summary>
		[OperationContract]
		[WebInvoke(UriTemplate = "GetSameDayReservation", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
		public SameDayReservationResponse GetSameDayReservationByDayDeviceIdAndLocationId(SameDayReservationRequest sameDayReservationRequest)
		{
			return new ServicesMapper().GetSameDayReservationByDayDeviceIdAndLocationId(sameDayReservationRequest);
        }

        #endregion

        #region 15.4 Get Delivery Fee

        /// <summary>
        /// Returns a decimal, serialized as a bare JSON number such as 12.5. The int location ID
        /// goes to the mapper's GetDeliveryFeeByLocationModel.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetDeliveryFeeByLocationID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public decimal GetDeliveryFeeByLocationID(int LocationID)
        {
            return new ServicesMapper().GetDeliveryFeeByLocationModel(LocationID);
        }

        #endregion

        #endregion

        #region 16 Equipment Return TIme

        /// <summary>
        /// EquipmentReturnTimeRequest in, EquipmentReturnTimeResponse out, passed through
        /// unchanged.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetEquipmentReturnTime", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public EquipmentReturnTimeResponse GetEquipmentReturnTimeByDeviceIdAndLocationId(EquipmentReturnTimeRequest equipmentReturnTimeRequest)
        {
            return new ServicesMapper().GetEquipmentReturnTimeByDeviceIdAndLocationId(equipmentReturnTimeRequest);
        }

        #endregion

        #region 17 Video Versioning
        /// <summary>
        /// Request and reply element types are nested in VideoVersioningMapper. A JSON array of
        /// requests is answered with a JSON array of responses by the mapper's
        /// GetDeviceTrainingVideoAndDataList.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetDeviceTrainingVideoAndData", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public List<VideoVersioningMapper.DeviceTrainingAndVideoResponse> GetDeviceTrainingVideoAndData(List<VideoVersioningMapper.DeviceTrainingAndVideoRequest> deviceTrainingAndVideoRequest)
        {
            return new ServicesMapper().GetDeviceTrainingVideoAndDataList(deviceTrainingAndVideoRequest);
        }

        /// <summary>
        /// OperatorGuid arrives as a JSON string and is not parsed as a Guid here, so its format is
        /// not checked before the mapper receives it.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetDeviceTrainingVideoAndDataForOperator", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public VideoVersioningMapper.DeviceTrainingAndVideoResponse GetDeviceTrainingVideoAndDataForOperator(string OperatorGuid)
        {
            return new ServicesMapper().GetDeviceTrainingVideoAndDataForOperator(OperatorGuid);
        }

        /// <summary>
        /// Calls the mapper's UpdateDeviceTrainingVideoAndData with an UpdateAttestationRequest,
        /// and relays its boolean as bare JSON.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "UpdateDeviceTrainingVideoAndDataForOperator", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public bool UpdateDeviceTrainingVideoAndDataForOperator(VideoVersioningMapper.UpdateAttestationRequest updateAttestationRequest)
        {
            return new ServicesMapper().UpdateDeviceTrainingVideoAndData(updateAttestationRequest);
        }



        #endregion

        #region 18.0 CheckDeviceGPSTracking

        /// <summary>
        /// Both GPS routes take GPSTrackingAUTHRequest and return GPSTrackingAUTHResponse, types
        /// nested in GPSTrackMapper. Only the mapper method called differs.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "CheckDeviceTrackAUTH", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public GPSTrackMapper.GPSTrackingAUTHResponse CheckDeviceTrackAUTH(GPSTrackMapper.GPSTrackingAUTHRequest gPSTrackingAUTHRequest)
        {
            return new ServicesMapper().CheckDeviceTrackAUTH(gPSTrackingAUTHRequest);
        }


        /// <summary>
        /// Same request and reply types as CheckDeviceTrackAUTH, dispatched to the mapper's
        /// CheckOrderById.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "CheckOrderById", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public GPSTrackMapper.GPSTrackingAUTHResponse CheckOrderById(GPSTrackMapper.GPSTrackingAUTHRequest gPSTrackingAUTHRequest)
        {
            return new ServicesMapper().CheckOrderById(gPSTrackingAUTHRequest);
        }



        #endregion

        #region 19.0 Clickatell

        /// <summary>
        /// Routed as Clickatell; the ClickatellRequest goes to the mapper's SendSms, and its string
        /// result is returned as a JSON string literal.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "Clickatell", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public string Clickatell(ClickatellRequest clickatellRequest)
        {
            return new ServicesMapper().SendSms(clickatellRequest);
        }

        #endregion

        #region 20.0 Scheduler

        /// <summary>
        /// Returns a constant string without creating any business-layer object. A reply shows only
        /// that the service is reachable and routing works.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "TestScheduler", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public string TestScheduler()
        {
            return "Sucess";
        }

        /// <summary>
        /// Parameterless and void: everything SMSNotification does happens inside the mapper, and
        /// the client receives an empty body.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "SMSNotification", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public void SMSNotification()
        {
            new ServicesMapper().SMSNotification();
        }

        #endregion

        #region 21.0 Push Notification


        #region 21.1 GetPushNotificationList
        /// <summary>
        /// The route drops the Get prefix used by the mapper method GetAllPushNotificationList. The
        /// reply is a single PushNotificationMapper object, not an array.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "AllPushNotificationList", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public PushNotificationMapper AllPushNotificationList()
        {
            return new ServicesMapper().GetAllPushNotificationList();
        }

        #endregion


        #region 21.2 NotificationMarkedAsRead
        /// <summary>
        /// Takes no input, so nothing in the request body says which notifications to mark. The
        /// Response comes from the mapper's NotificationMarkAsRead.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "MarkNotificationAsRead", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public Response MarkNotificationAsRead()
        {
            return new ServicesMapper().NotificationMarkAsRead();
        }

        #endregion


        #region 21.3 GetBadgeCount

        /// <summary>
        /// Returns FCMTokenMapper, the same type AddUpdateFCMToken returns. Takes no body.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetBadgeCount", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public FCMTokenMapper GetBadgeCount()
        {
            return new ServicesMapper().GetBadgeCount();
        }

        #endregion

        #endregion Push Notification


        #region 22.0  ForwardExtendOrderURLToCompor

        #region 22.1

        /// <summary>
        /// The ComporExtendURLRequest body is passed on unchanged, and the mapper's string result
        /// is sent back as a JSON string literal.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ForwardExtendOrderURLToCompor", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public string ForwardExtendOrderURLToCompor(ComporExtendURLRequest comporExtendURLRequest)
        {
            return new ServicesMapper().ForwardExtendOrderURLToCompor(comporExtendURLRequest);
        }

        #endregion

        #endregion

        #region 23 Upload Device Return Image

        /// <summary>
        /// The ReturnRenatalMapper body goes to the mapper's ImageUploadedForReturnedDevice; the
        /// mapper's Response is relayed as is.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ImageUploadedForReturnDevice", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public Response ImageUploadedForReturnDevice(ReturnRenatalMapper returnRenatalMapper)
        {
            return new ServicesMapper().ImageUploadedForReturnedDevice(returnRenatalMapper);
        }

        /// <summary>
        /// A long order ID in, a bare JSON boolean out.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "CheckForReturnDeviceImage", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public bool CheckForReturnDeviceImage(long OrderId)
        {
            return new ServicesMapper().CheckForReturnDeviceImage(OrderId);
        }
        #endregion

        #region 24 Get All Active Order

        /// <summary>
        /// Takes a long customer ID and returns ListGetAllActiveOrderMapper as built by the mapper.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllActiveOrderByCustomerID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public ListGetAllActiveOrderMapper GetAllActiveOrderByCustomerID(long CustomerID)
        {
            return new ServicesMapper().GetAllActiveOrderByCustomerID(CustomerID);
        }


        #endregion

        #region 25 Add Device Inventory ID
        
        /// <summary>
        /// The AddDeviceTypeInventoryID body goes unchanged to the mapper's AddDeviceInventoryID,
        /// and its Response is returned.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "AddDeviceInventoryID", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public Response AddDeviceInventoryID(AddDeviceTypeInventoryID addDeviceTypeInventoryID)
        {
            return new ServicesMapper().AddDeviceInventoryID(addDeviceTypeInventoryID);
        }

        #endregion

        #region 26 Get App Configuration

        /// <summary>
        /// Skips ServicesMapper and asks AppConfigurationEntity directly. It takes no input, so the
        /// AppConfigurationMapper returned does not depend on anything in the request body.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAppConfiguration", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        public AppConfigurationMapper GetAppConfiguration()
        {
            return new AppConfigurationEntity().GetAppConfiguration();
        }




        #endregion
    }
}
