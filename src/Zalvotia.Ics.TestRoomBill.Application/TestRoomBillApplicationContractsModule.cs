/*
 * Module type that adds no configuration of its own.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TestRoomBill;

public class TestRoomBillApplicationContractsModule : AbpModule;
