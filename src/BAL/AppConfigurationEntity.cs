using MOW.BAL.ServiceClass;
using static MOW.BAL.DataAccess;

namespace MOW.BAL
{
    public class AppConfigurationEntity
    {
        public AppConfigurationMapper GetAppConfiguration()
        {
            return new AppConfigurationMapper { Configurations = Query<MOWSettingResponse>("SELECT Name, Value FROM AppConfiguration") };
        }
    }
}
