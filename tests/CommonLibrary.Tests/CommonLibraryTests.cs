using System;
using System.Collections;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;
using Pribeza.Quest2.QuestWindowsControlLibrary;
using Xunit;

public class CommonLibraryTests
{
	[Theory]
	[InlineData(KeyType.en_Type.Wiengand_26, "12/34567")]
	[InlineData(KeyType.en_Type.TouchMemory, "1A2B3C4D5E")]
	[InlineData(KeyType.en_Type.Magnetic, "ABCDEF012345")]
	public void KeySetAsciiIsInverseOfGetAscii(KeyType.en_Type type, string code)
	{
		QuestKey key = new QuestKey();
		key.keyType = type;
		Assert.True(key.SetAscii(code));
		Assert.Equal(code, key.GetAscii());
		Assert.True(key.IsEqualASCII(code));
	}

	[Fact]
	public void KeySetAsciiRefusesBadCodes()
	{
		QuestKey key = new QuestKey();
		key.keyType = KeyType.en_Type.Wiengand_26;
		Assert.False(key.SetAscii("300/1"));
		key.keyType = KeyType.en_Type.TouchMemory;
		Assert.False(key.SetAscii("XYZ"));
		Assert.False(key.SetAscii("1234567890ABC"));
	}

	[Fact]
	public void EventFilterXmlListsPeriodAndIds()
	{
		Filter_Event filter = new Filter_Event();
		filter.BeginDateTime = new DateTime(2026, 1, 2, 3, 4, 5);
		filter.EndDateTime = new DateTime(2026, 1, 3);
		filter.ListObjID[typeof(User)] = new ArrayList(new int[] { 7, 9 });
		filter.ListObjID[typeof(Operator)] = new ArrayList();
		Assert.Equal("<Root Begin=\"2026-01-02 03:04:05\" End=\"2026-01-03 00:00:00\"><User><Id>7</Id><Id>9</Id></User></Root>", filter.XmlData);
	}

	[Fact]
	public void SpecialDayListsCompareByDateAndType()
	{
		st_SpecialDay a = new st_SpecialDay(); a.date = new DateTime(2026, 5, 1); a.type = 3;
		st_SpecialDay b = new st_SpecialDay(); b.date = new DateTime(2026, 5, 9); b.type = 3;
		st_SpecialDay c = b; c.type = 2;
		Assert.True(st_SpecialDay.SpecialDayListEquals(new ArrayList { a, b }, new ArrayList { b, a }));
		Assert.False(st_SpecialDay.SpecialDayListEquals(new ArrayList { a, b }, new ArrayList { a, c }));
	}
}
