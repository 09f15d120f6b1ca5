/*
 * Returns all AppConfiguration rows as name/value pairs; columns without a matching
 * MOWSettingResponse property are dropped.
 */
using MOW.BAL.ServiceClass;
using static MOW.BAL.DataAccess;

namespace MOW.BAL
{
    public class AppConfigurationEntity
    {
        public AppConfigurationMapper GetAppConfiguration() => new AppConfigurationMapper { Configurations = Query<MOWSettingResponse>("SELECT * FROM AppConfiguration") };
    }
}
