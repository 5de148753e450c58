/*
 * Module type that adds no services or configuration.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TestRoomBill;

public class TestRoomBillDomainModule : AbpModule;
