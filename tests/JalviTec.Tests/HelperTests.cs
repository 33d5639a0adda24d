/*
 * Tests the shared helpers: JSON, dates, strings and versions, reflection, results, ApiDictionary,
 * exceptions, connection settings from Script/acs.dat, and the default app info. Where two classes
 * of the same name offer a helper, the aliases name the JalviTec.Standard ones so that one loop
 * runs the same asserts against both.
 */
using System.Data;
using System.Text;
using JalviTec.NetCore.CommonUtils;
using JalviTec.Standard;
using JalviTec.Standard.Connections;
using JalviTec.Standard.Consts;
using JalviTec.Standard.Exceptions;
using JalviTec.Standard.Extensions;
using Newtonsoft.Json.Linq;
using Xunit;
using StdDates = JalviTec.Standard.Extensions.DateTimeExtensions;
using StdObjects = JalviTec.Standard.Extensions.ObjectExtensions;
using StdStrings = JalviTec.Standard.Extensions.StringExtenstions;
using StdTypes = JalviTec.Standard.Extensions.TypesExtension;
using StdResult = JalviTec.Standard.ResultInfo;
using StdResultData = JalviTec.Standard.ResultInfoData;
using CoreResult = JalviTec.NetCore.CommonUtils.ResultInfo;
using CoreResultData = JalviTec.NetCore.CommonUtils.ResultInfoData;

namespace JalviTec.Tests;

public class HelperTests
{
    private static readonly DateTime Day = new DateTime(2024, 2, 15, 10, 30, 45, 678);

    [Fact]
    public void Json_WritesAndReadsDatesToTheSecond_BlankGivesDefault_DataTableGoesThrough()
    {
        var json = new { At = Day }.ToJsonString();

        // Dates are written to the second, so 10:30:45.678 becomes 10:30:45 and reads back with
        // zero milliseconds.
        Assert.Equal("{\"At\":\"2024-02-15 10:30:45\"}", json);
        Assert.Equal(new DateTime(2024, 2, 15, 10, 30, 45), json.ToObject<Dictionary<string, DateTime>>()["At"]);
        Assert.Equal("2024-02-15 10:30:45", ((JObject)json.ToObject())["At"].ToString());
        // Blank text gives the type's default, 0 for int and null for a class, and null serializes
        // to an empty string.
        Assert.Equal(0, " ".ToObject<int>());
        Assert.Null("".ToObject(typeof(StdResult)));
        Assert.Equal(string.Empty, ((object)null).ToJsonString());

        var table = new DataTable();
        table.Columns.Add("Name");
        table.Rows.Add("a");
        // The table is written as an array of row objects keyed by column name and reads back into
        // a table with that column.
        var text = table.ToJsonString(typeof(DataTable));
        Assert.Equal("[{\"Name\":\"a\"}]", text);
        Assert.Equal("a", text.ToObject<DataTable>().Rows[0]["Name"]);
    }

    [Fact]
    public void Dates_FormatAndLastDayOfMonth_InBothClasses()
    {
        // FormatCN keeps only the date and FormatMillisecond keeps three fraction digits;
        // LastDayOfMonth moves to 29 February 2024 but keeps the time of day.
        Assert.Equal("2024-02-15", Day.FormatCN());
        Assert.Equal("2024-02-15", StdDates.FormatCN(Day));
        Assert.Equal("2024-02-15 10:30:45.678", Day.FormatMillisecond());
        Assert.Equal("2024-02-15 10:30:45.678", StdDates.FormatMillisecond(Day));
        Assert.Equal(new DateTime(2024, 2, 29, 10, 30, 45, 678), Day.LastDayOfMonth());
        Assert.Equal(new DateTime(2024, 2, 29, 10, 30, 45, 678), StdDates.LastDayOfMonth(Day));
        Assert.Equal("2024-02-29", Day.LastDayOfMonthToString());
        Assert.Equal("29/02/2024", StdDates.LastDayOfMonthToString(Day, "dd/MM/yyyy"));
    }

    [Fact]
    public void Dates_TimeStampsAndStringConversions()
    {
        // Reads seconds since the Unix epoch as local time: 3600 is 01:00 UTC on 1 January 1970,
        // converted on both sides, so the assert holds in any time zone.
        Assert.Equal(DateTime.UnixEpoch.AddHours(1).ToLocalTime(), 3600L.ToDateTime());
        Assert.Equal(new DateTime(2024, 2, 15, 10, 30, 45), new DateTime(2024, 2, 15, 10, 30, 45).ToTimeStamp().ToDateTime());
        // Parses with the given format and writes yyyy-MM-dd; text that does not parse comes back
        // unchanged.
        Assert.Equal("2024-01-05", "05/01/2024".ToDateFormat("dd/MM/yyyy"));
        Assert.Equal("not a date", "not a date".ToDateFormat());
        Assert.Equal("", " ".ToDateFormat());

        // The four fraction digits .6789 give exactly 678 milliseconds, so the fraction is cut,
        // not rounded to 679.
        Assert.Equal(new DateTime(2024, 1, 5, 10, 30, 45, 678), "2024-01-05 10:30:45.6789".FormatCN());
        // With the format yyyy-MM-dd the time is dropped and the result is midnight.
        Assert.Equal(new DateTime(2024, 1, 5), "2024-01-05 10:30:45".FormatCN("yyyy-MM-dd"));
        // Unparsable text gives DateTime.MinValue by default; nullValue makes empty text give
        // MaxValue, and defaultValue is returned for blank text.
        Assert.Equal(DateTime.MinValue, "not a date".FormatCN());
        Assert.Equal(DateTime.MaxValue, "".FormatCN(nullValue: DatetimeNullValue.MaxValue));
        Assert.Equal(Day, " ".FormatCN(defaultValue: Day));
        Assert.Equal(new DateTime(2024, 1, 5, 10, 30, 45).ToUniversalTime(), "2024-01-05 10:30:45".ToUtcCN());
        Assert.Equal(DateTime.MaxValue, ((DateTime?)null).ToDateTime(DatetimeNullValue.MaxValue));

        Assert.Equal("", ((DateTime?)null).ToEmptyString());
        Assert.Equal("2024-02-15 10:30:45.678", ((DateTime?)Day).ToEmptyString());
    }

    [Fact]
    public void Strings_InBothClasses()
    {
        foreach (var isSmall in new Func<string, string, char, bool>[] { StringExtenstions.VersionEqIsSmall, StdStrings.VersionEqIsSmall })
        {
            // Parts compare as numbers: 1.2 is below 1.10 because 2 < 10. The case 1.0 against 1,
            // a part that is not a number, or a null version each give false without throwing.
            Assert.True(isSmall("1.2", "1.10", '.'));
            Assert.False(isSmall("1.10", "1.9", '.'));
            Assert.False(isSmall("1.0", "1", '.'));
            Assert.False(isSmall("1.x", "1.2", '.'));
            Assert.False(isSmall(null, "1", '.'));
        }
        foreach (var toVersion in new Func<string, int, string>[] { StringExtenstions.ToVersion, StdStrings.ToVersion })
        {
            // Pads with .0 parts up to the count but does not cut a longer version: 1.2 with 4
            // gives 1.2.0.0.
            Assert.Equal("1.2.0.0", toVersion("1.2", 4));
            Assert.Equal("1.2.3.4", toVersion("1.2.3.4", 3));
        }
        foreach (var lowerEquals in new Func<string, string, bool>[] { StringExtenstions.ToLowerEquals, StdStrings.ToLowerEquals })
        {
            // Trims and ignores case; two nulls are equal, but a null and a value are not.
            Assert.True(lowerEquals(" Md5 ", "md5"));
            Assert.True(lowerEquals(null, null));
            Assert.False(lowerEquals(null, "md5"));
        }
        foreach (var toEmpty in new Func<string, string>[] { StringExtenstions.ToEmptyString, StdStrings.ToEmptyString })
        {
            // ToEmptyString trims, so whitespace becomes empty; the object form gives the value's
            // text, and empty for null.
            Assert.Equal("", toEmpty(" "));
            Assert.Equal("a", toEmpty(" a "));
        }
        Assert.Equal("5", 5.ToEmptyString());
        Assert.Equal("5", StdStrings.ToEmptyString(5));
        Assert.Equal("", StdStrings.ToEmptyString((object)null));
        Assert.Equal("x", " ".EmptyToValue("x"));
        Assert.Equal("a", "a".EmptyToValue("x"));
        Assert.Equal("abc", " AbC ".ToLowerTrim());
        Assert.Equal("", ((string)null).ToUpperTrim());
    }

    [Fact]
    public void Objects_ToDateAndPropertiesNotPartOfType_InBothClasses()
    {
        foreach (var toDate in new Func<string, DateTime>[] { ObjectExtensions.ToDate, StdObjects.ToDate })
        {
            Assert.Equal(new DateTime(1900, 1, 1), toDate(" "));
            Assert.Equal(new DateTime(1900, 1, 1), toDate("not a date"));
            Assert.Equal(new DateTime(2024, 1, 5), toDate("2024-01-05"));
        }
        // Lists the properties the value has beyond those declared on T; ResultInfoData adds only
        // Data to ResultInfo in both namespaces.
        Assert.Equal(new[] { "Data" }, new StdResultData().GetPropertiesNotPartOfType<StdResult>().Select(p => p.Name));
        Assert.Equal(new[] { "Data" }, StdObjects.GetPropertiesNotPartOfType<CoreResult>(new CoreResultData()).Select(p => p.Name));
        // A value that is not a T keeps all of its properties.
        Assert.Equal(2, new StdResult().GetPropertiesNotPartOfType<Exception>().Count());
    }

    [Fact]
    public void Types_HasImplementedRawGeneric_InBothClasses()
    {
        foreach (var has in new Func<Type, Type, bool>[] { TypesExtension.HasImplementedRawGeneric, StdTypes.HasImplementedRawGeneric })
        {
            // Matches an open generic against an implemented interface (List<int> and
            // IEnumerable<>) and against a closed form of itself (ApiModel<bool>); a null type
            // throws ArgumentNullException.
            Assert.True(has(typeof(List<int>), typeof(IEnumerable<>)));
            Assert.True(has(typeof(DogSdk.ApiModel<bool>), typeof(DogSdk.ApiModel<>)));
            Assert.False(has(typeof(string), typeof(IList<>)));
            Assert.Throws<ArgumentNullException>(() => has(null, typeof(IList<>)));
        }
    }

    [Fact]
    public void Results_InBothNamespaces()
    {
        var std = new StdResultData { Data = 1 };
        // A new ResultInfoData counts as success; ToError changes std itself, as its Msg reading
        // bad shows, and ToSuccess gives an empty Msg.
        Assert.True(std.IsSuccess());
        Assert.True(std.ToError("bad").IsError());
        Assert.Equal("bad", std.Msg);
        Assert.True(std.ToFAILURE().IsFailure());
        Assert.Equal("", std.ToSuccess().Msg);

        // The NetCore class takes code and message in its constructor, and it compares the code
        // case-sensitively: success in lowercase is not SUCCESS.
        var core = new CoreResultData("FAILURE", "no");
        Assert.True(core.IsFailure());
        Assert.True(core.ToError("bad").IsError());
        Assert.True(core.ToSuccess().IsSuccess());
        Assert.False(new CoreResult("success", "").IsSuccess());

        var ok = "ok".ToResultSuccess();
        Assert.Equal(("SUCCESS", "ok"), (ok.Code, ok.Msg));
        Assert.True("bad".ToResultError().IsError());
        Assert.False("bad".ToResultError().IsFailure());
    }

    [Fact]
    public void ApiDictionary_Add_FormatsValuesSkipsEmptiesLowercasesKeys()
    {
        var parameters = new ApiDictionary();
        // Add writes true in lowercase, a DateTime as yyyy-MM-dd HH:mm:ss and a long as digits. It
        // lowercases keys and skips null and empty values, so five Adds leave three entries.
        parameters.Add("Flag", true);
        parameters.Add("At", new DateTime(2024, 1, 5, 10, 30, 45));
        parameters.Add("Count", 5L);
        parameters.Add("None", (object)null);
        parameters.Add("Empty", "");

        Assert.Equal(new Dictionary<string, string> { ["flag"] = "true", ["at"] = "2024-01-05 10:30:45", ["count"] = "5" }, parameters);
    }

    [Fact]
    public void Exceptions_CarryTheirCodes()
    {
        // Throws only when the condition holds; with a code, the message is formatted from the
        // other arguments (bad {0} with x gives bad x), and without a code the code is ERROR.
        Ex.Throw(false, "never");
        var coded = Assert.Throws<MessageException>(() => Ex.Throw(true, "E1", "bad {0}", "x"));
        Assert.Equal(("E1", "bad x"), (coded.Code, coded.Msg));
        var plain = Assert.Throws<MessageException>(() => Ex.Throw(true, "plain"));
        Assert.Equal(("ERROR", "plain"), (plain.Code, plain.Message));

        var common = new CommonException("m");
        Assert.Equal((-1, "ERROR", "m"), (common.Code, common.Code_Str, common.Msg));
        Assert.Equal(7, new CommonException(7, "m").Code);
    }

    [Fact]
    public void ConnectionSettings_AreReadFromScriptAcsDat()
    {
        var path = Path.Combine(AppContext.BaseDirectory, "Script", "acs.dat");
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        // Each UTF-8 byte of the XML is XORed with 128, flipping its top bit; the attributes give
        // the values seen in the connection string below.
        void Write(string connection) => File.WriteAllBytes(path,
            Encoding.UTF8.GetBytes($"<Config><Connection {connection}/></Config>").Select(b => (byte)(b ^ 128)).ToArray());

        Write("source=\"db1\" dbname=\"main\" username=\"sa\" pwd=\"pw\" maxpool=\"50\" minpool=\"5\" timeout=\"30\"");
        ConnectionUtils.ClearConnection();
        var entity = ConnectionUtils.GetConfigCacheEntity();
        // Pool sizes and timeout appear only when the file gives them; db3 below has none, so its
        // string ends at Password=.
        Assert.Equal("Data Source=db1;Initial Catalog=main;User ID=sa;Password=pw; Min Pool Size=5;  Max Pool Size=50;  Connect Timeout=30;", entity.ToConnectionString());
        Assert.Equal("Data Source=db1;Initial Catalog=other;User ID=sa;Password=pw;", ConnectionUtils.CreateConnectionString(new ConnectionEntity { DBServer = "db1", DBName = "main", DBUserName = "sa", DBPassword = "pw" }, "other"));

        Write("source=\"db2\" username=\"sa\"");
        // The cached entity comes back although the file changed. After ClearConnection the new
        // file is read and throws, and since db3 lacks only pwd and succeeds, the missing dbname
        // is what fails.
        Assert.Same(entity, ConnectionUtils.GetConfigCacheEntity());
        ConnectionUtils.ClearConnection();
        Assert.Throws<MessageException>(() => ConnectionUtils.GetConfigCacheEntity());
        Write("source=");
        Assert.Throws<MessageException>(() => ConnectionUtils.GetFileConnectionEntity());

        Write("source=\"db3\" dbname=\"main\" username=\"sa\"");
        ConnectionUtils.ClearConnection();
        Assert.Equal("Data Source=db3;Initial Catalog=main;User ID=sa;Password=;", ConnectionUtils.GetConfigCacheEntity().ToConnectionString());

        File.Delete(path);
        // With no file the read throws FileNotFoundException, not MessageException.
        Assert.Throws<FileNotFoundException>(() => ConnectionUtils.GetFileConnectionEntity());
    }

    [Fact]
    public void DefaultAppInfo_CarriesTheClientKeysUnderTheirNames()
    {
        var args = DefaultAppInfoConst.Args;

        Assert.Equal(DefaultAppInfoConst.CLIENT_PUBLIC_KEY, args.ClientPublicKey);
        Assert.Equal(DefaultAppInfoConst.CLIENT_PRIVATE_KEY, args.ClientPrivateKey);
        Assert.Equal((DefaultAppInfoConst.APP_ID, DefaultAppInfoConst.AES_KEY_128), (args.AppID, args.Aeskey));
    }
}
