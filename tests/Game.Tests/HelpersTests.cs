/*
 * Tests small extension helpers on arrays, lists, numbers, chars, streams, objects, rect
 * transforms and images. It also tests an observable value, login status parsed from JSON, a login
 * request, a server button, a post-process logger and the bundle extension setting. Each test
 * builds its own inputs and checks results at once. The static LoginStatus data is overwritten
 * twice, and Console output is swapped and then restored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class HelpersTests
{
    [Fact]
    public void ArrayAndListHelpers()
    {
        // ExJoin writes a null element as the word null, a null array also yields null, and an
        // empty array yields an empty string.
        Assert.Equal("1,null,3", new object[] { 1, null, 3 }.ExJoin(","));
        Assert.Equal("null", ((int[])null).ExJoin(","));
        Assert.Equal("", new int[0].ExJoin(","));

        var seen = new List<int>();
        // TrueForAll stops at the first failing item: 2 fails i < 2, so 3 is never visited and
        // seen holds only 1 and 2. On an empty array it gives false.
        Assert.False(new[] { 1, 2, 3 }.TrueForAll(i => { seen.Add(i); return i < 2; }));
        Assert.Equal(new[] { 1, 2 }, seen);
        Assert.False(new int[0].TrueForAll(i => true));
        Assert.True(new[] { 1, 2 }.TrueForAll(i => i > 0));

        var values = new[] { 4, 5 };
        // ExResetValue sets every element in place to the type's default, so the same array now
        // reads zeros.
        values.ExResetValue();
        Assert.Equal(new[] { 0, 0 }, values);
        // Twenty draws check that each pick comes from the array; an empty array gives null, the
        // default for string.
        for (int i = 0; i < 20; i++)
        {
            Assert.Contains(new[] { 7, 8 }.ExGetRandom(), new[] { 7, 8 });
        }
        Assert.Null(new string[0].ExGetRandom());

        var list = new List<string> { "a", "b" };
        // ExAdd skips null, so the list grows only by c; ExRemoveAt returns the element it takes
        // out.
        list.ExAdd(null);
        list.ExAdd("c");
        Assert.Equal(new[] { "a", "b", "c" }, list);
        Assert.Equal("b", list.ExRemoveAt(1));
        // ExContainsWithList is true when the lists share any element, here c; an empty list
        // shares nothing.
        Assert.True(list.ExContainsWithList(new List<string> { "x", "c" }));
        Assert.False(new List<string>().ExContainsWithList(list));
    }

    [Fact]
    public void NumberAndCharHelpers()
    {
        // ExRateToPercent truncates toward zero: 0.129 becomes 12.9 and then 12, and -0.005
        // becomes -0.5 and then 0.
        Assert.Equal(12, 0.129f.ExRateToPercent());
        Assert.Equal(0, (-0.005f).ExRateToPercent());
        // ExCeiling rounds up, and ExRound sends halves away from zero, 2.5 to 3 and -2.5 to -3;
        // with a digit count, 1.235 becomes 1.24.
        Assert.Equal(3, 2.1f.ExCeiling());
        Assert.Equal(3, 2.5f.ExRound());
        Assert.Equal(-3, (-2.5f).ExRound());
        Assert.Equal(1.24f, 1.235f.ExRound(2));
        // ExCalcLength counts an ASCII letter as one and a Hangul syllable as two.
        Assert.Equal(1, 'A'.ExCalcLength());
        Assert.Equal(2, '한'.ExCalcLength());
    }

    [Fact]
    public void StreamCopyToCopiesTheRestWithoutRewinding()
    {
        // One byte is read first, so the stream sits at position 1; CopyTo copies from there to
        // the end and leaves the first byte out.
        var source = new MemoryStream(new byte[] { 1, 2, 3, 4 });
        source.ReadByte();
        var destination = new MemoryStream();
        StreamExtension.CopyTo(source, destination);
        Assert.Equal(new byte[] { 2, 3, 4 }, destination.ToArray());
    }

    [Fact]
    public void ObjectHelpers()
    {
        // ExIsFrom accepts an interface the instance's type implements, such as IComparable for
        // string, and rejects unrelated types.
        Assert.True("text".ExIsFrom(typeof(IComparable)));
        Assert.False("text".ExIsFrom(typeof(int)));

        // ExIsNull treats a destroyed Unity object as null even though the C# reference is still
        // set; plain null also counts.
        var go = new GameObject("destroyed");
        Assert.False(go.ExIsNull());
        UnityEngine.Object.Destroy(go);
        Assert.True(go.ExIsNull());
        Assert.True(((object)null).ExIsNull());

        // EqualsObject compares AnchorPosition by value, so a change in any one of the four fields
        // makes it false.
        Assert.True(new AnchorPosition(1, 2, 3, 4).EqualsObject(new AnchorPosition(1, 2, 3, 4)));
        Assert.False(new AnchorPosition(1, 2, 3, 4).EqualsObject(new AnchorPosition(1, 2, 3, 5)));
    }

    [Fact]
    public void AnchorPositionRoundTripAndSprite()
    {
        var rect = new GameObject("rect").GetComponent<RectTransform>();
        rect.anchoredPosition = new Vector2(10, -20);
        rect.sizeDelta = new Vector2(100, 50);
        // From position (10, -20) and size (100, 50): Left is x, 10; Top is -y, 20; Right is -(10
        // + 100) = -110; Bottom is -(20 + 50) = -70.
        var pos = rect.ExGetAnchorPosition();
        Assert.Equal(new[] { 10f, 20f, -110f, -70f }, new[] { pos.Left, pos.Top, pos.Right, pos.Bottom });
        // Both values are zeroed first to show that ExSetAnchorPosition restores position and size
        // from the four edges alone.
        rect.anchoredPosition = Vector2.zero;
        rect.sizeDelta = Vector2.zero;
        rect.ExSetAnchorPosition(pos);
        Assert.Equal(10f, rect.anchoredPosition.x);
        Assert.Equal(-20f, rect.anchoredPosition.y);
        Assert.Equal(100f, rect.sizeDelta.x);
        Assert.Equal(50f, rect.sizeDelta.y);

        var image = new GameObject("image").AddComponent<Image>();
        var sprite = Resources.Load<Sprite>("Icons/Sword");
        image.ExSetSprite(sprite);
        Assert.Same(sprite, image.sprite);
        Assert.True(image.enabled);
        // A null sprite disables the image but keeps the previous sprite assigned.
        image.ExSetSprite(null);
        Assert.False(image.enabled);
        Assert.Same(sprite, image.sprite);
    }

    [Fact]
    public void ValueObserverNotifiesOnChangeOnly()
    {
        var owner = new object();
        var observer = new ValueObserver<string>("a");
        var simple = new List<string>();
        var diff = new List<string>();
        // onValue is kept in a variable so that the same delegate instance can later be passed to
        // RemoveListener.
        Action<string> onValue = v => simple.Add(v);
        observer.AddListener(owner, onValue);
        // The two-argument listener receives the new value and the previous one, under the same
        // owner as the first.
        observer.AddListener(owner, (string now, string before) => diff.Add(before + ">" + now));
        observer.Value = "a";
        observer.Value = "b";
        observer.Value = null;
        observer.Value = null;
        observer.Dispatch();
        // Four writes and a Dispatch leave four entries in each list, so not every step notifies;
        // string concatenation shows null as empty, which gives b> and >.
        Assert.Equal(new[] { "a", "b", null, null }, simple);
        Assert.Equal(new[] { "a>a", "a>b", "b>", ">" }, diff);

        // Only the simple listener is dropped, so c reaches diff alone; after RemoveAllListeners
        // for the owner, d reaches nobody.
        observer.RemoveListener(owner, onValue);
        observer.Value = "c";
        Assert.Equal(4, simple.Count);
        Assert.Equal(5, diff.Count);
        observer.RemoveAllListeners(owner);
        observer.Value = "d";
        Assert.Equal(5, diff.Count);
    }

    [Fact]
    public void LoginStatusLoginReqAndServerButton()
    {
        // SetData takes the parsed login JSON; patch is read by position as version, name and
        // thread count, and GetMsg indexes the msg array.
        LoginStatus.SetData(Json.Parse("{\"server_is_on\":true,\"url\":{\"mail\":\"help@example.com\"},\"patch\":[7,\"p7\",2],"
            + "\"loading\":{\"sec\":3,\"login_guides\":[1,2]},\"msg\":[\"zero\",\"one\"]}"));
        Assert.True(LoginStatus.ServerIsOn);
        Assert.Equal("help@example.com", LoginStatus.Mail);
        Assert.Equal(7, LoginStatus.PatchVer);
        Assert.Equal("p7", LoginStatus.PatchName);
        Assert.Equal(2, LoginStatus.PatchThreadNum);
        Assert.Equal(3, LoginStatus.LoadingSec);
        Assert.Equal(2, LoginStatus.LoginLoadingGuides.Count);
        Assert.Equal("one", LoginStatus.GetMsg(1));

        // Empty data gives no defaults: reading ServerIsOn then throws.
        LoginStatus.SetData(Json.Parse("{}"));
        Assert.ThrowsAny<Exception>(() => LoginStatus.ServerIsOn);

        // ToError and To both return the request itself, so the calls chain on one instance that
        // keeps the error text.
        var req = new LoginReq(true);
        Assert.Equal(LoginReqType.Start, req.Type);
        Assert.Same(req, req.ToError("bad").To(LoginReqType.Start));
        Assert.Equal("bad", req.Error);
        Assert.True(req.IsInherit);

        // SetInfo stores the type and writes the name into ServerName, so that Text must be
        // assigned first.
        var go = new GameObject("server");
        var button = go.AddComponent<LoginServerBtn>();
        button.ServerName = go.AddComponent<Text>();
        button.SetInfo(ServerType.TEST, "Test server");
        Assert.Equal(ServerType.TEST, button.Type);
        Assert.Equal("Test server", button.ServerName.text);
    }

    [Fact]
    public void PostProcessLogAndBundleExtension()
    {
        // Console is redirected to a StringWriter and restored in finally, so a throwing Log
        // cannot leave later tests writing into it.
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            XCodePostProcess.Log("done");
        }
        finally
        {
            Console.SetOut(console);
        }
        // Log prefixes its message with PostProcess and a colon; Trim drops the trailing newline.
        Assert.Equal("PostProcess: done", output.ToString().Trim());
        Assert.Equal(".android.unity3d", CalteTor.RenroNex.Settings.AssetBundleSettings.CurrentExtension);
    }
}
