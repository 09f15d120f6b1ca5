using System.Linq;
using MOW.BAL.ServiceClass;
using static MOW.BAL.DataAccess;

namespace MOW.BAL
{
    public class MOWSettingMapper
    {
        public MOWSettingResponse GetMOWSettingValueByName(string name)
        {
            return Query<MOWSettingResponse>("SELECT Name, Value FROM MOWSetting WHERE Name = @p0", name).FirstOrDefault() ?? new MOWSettingResponse { Name = name };
        }

        public DefineOperatorOccupant GetEntityDefination()
        {
            return new DefineOperatorOccupant { OperatorDefinition = GetMOWSettingValueByName("OperatorDefinition").Value, OccupantDefinition = GetMOWSettingValueByName("OccupantDefinition").Value };
        }
    }
}
