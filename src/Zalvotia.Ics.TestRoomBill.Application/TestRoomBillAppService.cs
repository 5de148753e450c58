/*
 * Abstract base that gives derived application services this module's localization resource and
 * object-mapper context.
 */
using Zalvotia.Ics.TestRoomBill.Localization;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TestRoomBill;

public abstract class TestRoomBillAppService : ApplicationService
{
    protected TestRoomBillAppService()
    {
        LocalizationResource = typeof(TestRoomBillResource);
        ObjectMapperContext = typeof(TestRoomBillApplicationModule);
    }
}
