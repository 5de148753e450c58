/*
 * Empty class with no members, usable only as a type marker.
 */
namespace Zalvotia.Ics.TestRoomBill.Localization;

public class TestRoomBillResource;
