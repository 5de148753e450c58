/*
 * Empty interface that declares no operations.
 */
namespace Zalvotia.Ics.TestRoomBill.Records;

public interface ITestRoomBillDetailAppService;
