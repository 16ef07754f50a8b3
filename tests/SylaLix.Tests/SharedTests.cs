/*
 * Unit tests for the shared models. They cover reading and writing archives through ScArchive and
 * ScWritableArchive, parsing and comparing firmware versions, and SHA-256 text. They also cover
 * pricing orders with discount actions, plus a few model rules and JSON shapes. CreateTar builds
 * an in-memory tar from key and text pairs. FirmwareServiceTests reuses it to write an incomplete
 * firmware archive.
 */
using System.Text;
using System.Text.Json;
using SharpCompress.Common;
using SylaLix.Shared.PublicApi.Filtering;
using SylaLix.Shared.PublicApi.Firmware;
using SylaLix.Shared.PublicApi.PaidFeatures;
using SylaLix.Shared.PublicApi.PaidFeatures.Base;
using SylaLix.Shared.PublicApi.PaidFeatures.Base.Enums;
using SylaLix.Shared.Utils.Models.Compression;
using SylaLix.Shared.Utils.Models.Cryptography;
using SylaLix.Shared.Utils.Structures;

namespace SylaLix.Tests;

public class ArchiveTests
{
    internal static MemoryStream CreateTar(params (string Key, string Text)[] entries)
    {
        var output = new MemoryStream();
        var archive = ScWritableArchive.OpenArchive(output, ArchiveFormat.Tar);
        foreach (var (key, text) in entries)
            archive.AddEntry(new MemoryStream(Encoding.UTF8.GetBytes(text)), key);
        archive.Save();
        // Without rewinding, a reader would start at the end of the written data.
        output.Position = 0;
        return output;
    }

    [Fact]
    public async Task CreatedArchiveExtractsIntoFoldersAndIntoAStream()
    {
        var directory = Directory.CreateTempSubdirectory().FullName;
        var archive = ScArchive.OpenArchive(CreateTar(("sub/a.txt", "A"), ("b.txt", "B")));

        archive.ExtractAll(directory);
        var joined = new MemoryStream();
        // Extract into a stream concatenates the entry contents in order, so "A" then "B" gives
        // "AB". ExtractAll instead recreates the sub folder from the key.
        await archive.Extract(joined);

        Assert.Equal("A", File.ReadAllText(Path.Combine(directory, "sub", "a.txt")));
        Assert.Equal("B", File.ReadAllText(Path.Combine(directory, "b.txt")));
        Assert.Equal("AB", Encoding.UTF8.GetString(joined.ToArray()));
    }

    [Fact]
    public void EntryLeavingTheTargetFolderIsRefused()
    {
        var parent = Directory.CreateTempSubdirectory().FullName;
        // This key would resolve to the parent of the out folder. Extraction must throw and write
        // nothing there.
        var archive = ScArchive.OpenArchive(CreateTar(("../escaped.txt", "X")));

        Assert.Throws<ExtractionException>(() => archive.ExtractAll(Path.Combine(parent, "out")));
        Assert.False(File.Exists(Path.Combine(parent, "escaped.txt")));
    }

    [Fact]
    public async Task WritableArchiveAddsAFolderFileByFileKeepsItsPathsAndLeavesARemovedEntryOut()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(Path.Combine(folder, "sub"));
        File.WriteAllText(Path.Combine(folder, "sub", "c.txt"), "C");
        var output = new MemoryStream();
        var writable = ScWritableArchive.OpenArchive(output, ArchiveFormat.Tar);
        writable.AddEntry(new MemoryStream("A"u8.ToArray()), "a.txt");
        writable.AddEntry(new MemoryStream("B"u8.ToArray()), "b.txt");
        // Adding a folder adds each of its files under the given key prefix, so sub/c.txt becomes
        // fw/sub/c.txt.
        writable.AddEntry(folder, "fw");

        // The entry passed in belongs to another archive but has the key a.txt, and a.txt is what
        // disappears. Removal therefore goes by key.
        writable.RemoveEntry(ScArchive.OpenArchive(CreateTar(("a.txt", "other"))).Entries[0]);
        var joined = new MemoryStream();
        // Only B and the folder's C remain, so the joined text is "BC".
        await writable.Extract(joined);
        var extracted = Directory.CreateTempSubdirectory().FullName;
        writable.ExtractAll(extracted);
        writable.Save();
        output.Position = 0;

        Assert.Equal("BC", Encoding.UTF8.GetString(joined.ToArray()));
        Assert.Equal("C", File.ReadAllText(Path.Combine(extracted, "fw", "sub", "c.txt")));
        // Keys are stored with forward slashes, and the removed entry is absent from the saved
        // output.
        Assert.Equal(["b.txt", "fw/sub/c.txt"], ScArchive.OpenArchive(output).Entries.Select(i => i.Key));
    }

    [Fact]
    public void NewFileOpensAsAnEmptyArchiveAndDisposingReleasesTheStream()
    {
        var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "new.zip");
        // With true, a path that does not exist yet is created and opens as an archive with no
        // entries.
        using (var created = ScArchive.OpenArchive(path, true))
            Assert.Empty(created.Entries);
        Assert.True(File.Exists(path));

        var stream = CreateTar(("a.txt", "A"));
        // Disposing an archive opened on a stream also closes that stream.
        using (ScArchive.OpenArchive(stream)) { }
        Assert.False(stream.CanRead);
    }
}

public class FirmwareVersionAndHashTests
{
    [Fact]
    public void VersionsParseAndCompareByNumber()
    {
        var older = new FirmwareVersion("1.9.0");
        // The leading zero is dropped in Version. Parts compare as numbers, so 10 > 9 and 1.10.0
        // is newer than 1.9.0.
        var newer = new FirmwareVersion("01.10.0");

        Assert.Equal("1.10.0", newer.Version);
        Assert.True(newer > older && newer >= older && older < newer && older <= newer);
        Assert.Equal(new FirmwareVersion("1.10.0"), newer);
        Assert.True(FirmwareVersion.TryParse("2.0.1", out var parsed));
        Assert.True(parsed > newer);
    }

    [Fact]
    public void VersionBreakingThePatternIsRefused()
    {
        // Four parts throw from the constructor, while TryParse returns false with a null result
        // for "v1.2" and for null.
        Assert.Throws<ArgumentException>(() => new FirmwareVersion("1.2.3.4"));
        Assert.False(FirmwareVersion.TryParse("v1.2", out var parsed));
        Assert.Null(parsed);
        Assert.False(FirmwareVersion.TryParse(null, out parsed));
        Assert.Null(parsed);
    }

    [Fact]
    public void Sha256IsHexTextInEitherCase()
    {
        const string expected = "BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD";

        // The digest text is uppercase by default, and false as the second argument gives
        // lowercase.
        Assert.Equal(expected, Hash.Sha256(new MemoryStream("abc"u8.ToArray())));
        Assert.Equal(expected.ToLowerInvariant(), Hash.Sha256(new MemoryStream("abc"u8.ToArray()), false));
    }
}

public class OrderTests
{
    private static readonly PaidItem Effect = new() { Id = 1, Price = 50, ItemType = PaidItemType.Effect };

    /// <summary>
    /// The overall percentage applies only to Effect items, and the selective discount takes a
    /// fixed amount off Effect.
    /// </summary>
    private static DiscountAction Action(double overall, double selective) => new()
    {
        Validity = PromotionValidity.Perpetual,
        OverallDiscount = new OverallDiscount
            { Amount = overall, AmountType = DiscountAmountType.Percentage, ItemTypes = [PaidItemType.Effect] },
        SelectiveDiscounts = [new SelectiveDiscount { Amount = selective, Product = Effect }]
    };

    [Fact]
    public void OverallAndSelectiveDiscountsAddUpWithoutStackingOnReapplyAndEmptyFiltersTakeAll()
    {
        var order = new Order { Items = [new OrderItem { Item = Effect }] };

        // 10% of 50 is 5, and the fixed 10 brings the price to 35. Applying the same action again
        // leaves 35, so discounts are recomputed from the base price rather than stacked.
        order.ApplyDiscounts([Action(0.1, 10)]);
        order.ApplyDiscounts([Action(0.1, 10)]);

        Assert.Equal(35, order.Price);

        // An empty ItemTypes list and a null Product apply to every item.
        order = new Order { Items = [new OrderItem { Item = new PaidItem { Id = 2, Price = 80 } },
            new OrderItem { Item = new PaidItem { Id = 3, Price = 40 } }, new OrderItem { Item = Effect }] };
        var action = new DiscountAction
        {
            Validity = PromotionValidity.Perpetual,
            OverallDiscount = new OverallDiscount { Amount = 0.2, AmountType = DiscountAmountType.Percentage },
            SelectiveDiscounts = [new SelectiveDiscount { Amount = 5, Product = null }]
        };

        // The items total 80 + 40 + 50 = 170. A 20% discount takes 34, and 5 off each of the three
        // items takes 15, leaving 121. The precision of 9 absorbs double rounding.
        Assert.Equal(121, order.ApplyDiscounts([action]).Price, 9);
    }

    [Fact]
    public void ExpiredLimitedActionIsSkippedAndPriceNeverGoesBelowZero()
    {
        // This action started 10 days ago and lasted 7, so it ended 3 days ago and is skipped.
        // Only the fixed 10 applies: 50 − 10 = 40.
        var expired = Action(0.5, 0);
        expired.Validity = PromotionValidity.Limited;
        expired.StartDate = DateTime.UtcNow.AddDays(-10);
        expired.Duration = TimeSpan.FromDays(7);
        var order = new Order { Items = [new OrderItem { Item = Effect }] };

        Assert.Equal(40, order.ApplyDiscounts([expired, Action(0, 10)]).Price);
        // An 80 discount on a 50 item is clamped to a price of 0.
        Assert.Equal(0, order.ApplyDiscounts([Action(0, 80)]).Price);
    }

    [Fact]
    public void DiscountsAreFreeAtFullPercentOrFullPrice()
    {
        // A percentage Amount of 1 means 100%. A fixed amount is free once it reaches the
        // product's price: 50 is free on a 50 item, 49 is not.
        Assert.True(new SelectiveDiscount { Amount = 1, AmountType = DiscountAmountType.Percentage }.FreeOfCharge);
        Assert.True(new SelectiveDiscount { Amount = 50, Product = Effect }.FreeOfCharge);
        Assert.False(new SelectiveDiscount { Amount = 49, Product = Effect }.FreeOfCharge);
        Assert.True(new OverallDiscount { Amount = 1, AmountType = DiscountAmountType.Percentage }.FreeOfCharge);
        Assert.False(new OverallDiscount { Amount = 0, AmountType = DiscountAmountType.Percentage }.FreeOfCharge);
    }

    [Fact]
    public void AvailabilityAccessibilityAndPageSizeFollowTheirRules()
    {
        // Perpetual makes an item available even though its Validity date has passed.
        Assert.True(new AvailableItem { Perpetual = true, Validity = DateTime.UtcNow.AddDays(-1) }.Available);
        Assert.False(new AvailableItem { Validity = DateTime.UtcNow.AddDays(-1) }.Available);
        // Any permitted user makes access Limited, while a list that only bans users stays
        // Unlimited.
        Assert.Equal(DiscountActionAccessibility.Limited, new DiscountActionPermissionList { PermittedUsers = [7] }.Accessibility);
        Assert.Equal(DiscountActionAccessibility.Unlimited, new DiscountActionPermissionList { BannedUsers = [7] }.Accessibility);
        // A PageSize of 500 is capped at 150.
        Assert.Equal(150, new PagedParams { PageSize = 500 }.PageSize);
    }

    [Fact]
    public void DurationTravelsAsTicksAndDistributionStaysFixed()
    {
        var json = JsonSerializer.Serialize(new DiscountAction { Duration = TimeSpan.FromSeconds(1) });
        // A TimeSpan is serialized as ticks, and one second is 10,000,000 ticks.
        Assert.Contains("\"Duration\":10000000", json);

        var read = JsonSerializer.Deserialize<DiscountAction>(
            """{"StartDate":"2026-01-01T00:00:00","Duration":864000000000,"OverallDiscount":{"Distribution":2}}""");
        Assert.Equal(new DateTime(2026, 1, 2), read!.EndDate);
        Assert.Equal(PromotionDistribution.Overall, read.OverallDiscount.Distribution);
    }

    [Fact]
    public void DictionaryAnswersItsDefaultForAMissingKey()
    {
        // Any key that was never set reads back as the default given to the constructor, here −1.
        var dictionary = new DictionaryWithDefault<string, int>(-1) { ["set"] = 3 };

        Assert.Equal(3, dictionary["set"]);
        Assert.Equal(-1, dictionary["missing"]);
    }
}
