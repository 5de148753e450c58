/*
 * Text fields shared by the record output, create/update input and list input types, named like
 * the entity's properties. None has a default, so omitted fields stay null.
 */
namespace Zalvotia.Ics.TestRoomBill.Records.Dtos;

public class TestRoomBillRecordBaseDto
{
    public string EntrustSerialNumber { get; set; }
    public string EntrustNumber { get; set; }
    public string ProjectNumber { get; set; }
    public string EntrustCompany { get; set; }
    public string WitnessCompany { get; set; }
    public string TestCompanyName { get; set; }
    public string ConstructionCompany { get; set; }
    public string ProjectName { get; set; }
    public string SampleBillNo { get; set; }
    public string SampleName { get; set; }
    public string ReportNumber { get; set; }
}
