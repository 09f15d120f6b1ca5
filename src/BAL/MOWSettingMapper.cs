/*
 * Reads named values from the MOWSetting table, one query per name.
 */
using System.Linq;
using MOW.BAL.ServiceClass;
using static MOW.BAL.DataAccess;

namespace MOW.BAL
{
    public class MOWSettingMapper
    {
        /// <summary>
        /// A missing name yields a response with that Name and a null Value, so callers can read
        /// Value without a null check.
        /// </summary>
        public MOWSettingResponse GetMOWSettingValueByName(string name) => Query<MOWSettingResponse>("SELECT * FROM MOWSetting WHERE Name = @p0", name).FirstOrDefault() ?? new MOWSettingResponse { Name = name };

        public DefineOperatorOccupant GetEntityDefination() => new DefineOperatorOccupant { OperatorDefinition = GetMOWSettingValueByName("OperatorDefinition").Value, OccupantDefinition = GetMOWSettingValueByName("OccupantDefinition").Value };
    }
}
