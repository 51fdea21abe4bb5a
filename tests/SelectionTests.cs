/*
 * Checks the bus selection scene through Play's commands. It steps through four buses that wrap at
 * both ends and checks the lock screen and button states set by ownership and saved cash. It also
 * covers buying, dragging to turn the shown bus, and the scenes that Play and Back load.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectionTests : Play
{
    static SelectionOfBus Selection => SelectionOfBus.agent;

    [Fact]
    public void NextShowsALockedBusAndPlayLoadsTheDriveWithAnOwnedOne()
    {
        // With no cash, bus 1 is locked, so Play and Buy are both disabled.
        Do("click Startt", "click Next");
        Assert.Equal(1, Selection.CurrentBus);
        Assert.Equal("specification 1", Get<RawImage>("Specification").texture.name);
        Assert.Equal("price 1", Get<RawImage>("CostOfBus").texture.name);
        Assert.Equal("Bus1(Clone)", Selection.InstantiatedBus.name);
        Assert.Equal("300", Get<Text>("BusPrice").text);
        Assert.True(Active("LockScreen"));
        Assert.False(Get<Button>("Play").interactable);
        Assert.False(Get<Button>("Buy").interactable);

        // Dragging turns the shown bus away from zero yaw.
        Do("drag 300 100", "wait 0.1");
        Assert.NotEqual(0, Selection.InstantiatedBus.transform.eulerAngles.y);

        Do("click Previous", "click Play");
        Assert.Equal(2, Application.loadedLevel);
        // MainMenu in the drive returns to the selection, and Back there returns to the menu at
        // level 0.
        Do("click Pause", "wait 1", "click MainMenu", "click Back");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void TheSelectionWrapsBothWays()
    {
        // Previous from bus 0 wraps to 3, and Next from 3 wraps back to 0; only one bus clone
        // exists at a time.
        Do("click Startt", "click Previous");
        Assert.Equal(3, Selection.CurrentBus);
        Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), o => o.name.EndsWith("(Clone)"));
        Do("click Next");
        Assert.Equal(0, Selection.CurrentBus);
        Assert.False(Active("LockScreen"));
        Assert.True(Get<Button>("Play").interactable);
        Assert.Equal("500", Get<Text>("BusPrice").text);
    }

    [Fact]
    public void BuyingChargesTheBusOnceAndUnlocksIt()
    {
        PlayerPrefs.SetInt("Cash", 2500);
        Do("click Startt", "click Next");
        Assert.True(Get<Button>("Buy").interactable);
        // Buying takes 1000 of the 2500 and saves flag1 as 1; calling Buying again and showing the
        // bus afresh leaves the cash at 1500.
        Do("click Buy");
        Assert.Equal(1500, PlayerPrefs.GetInt("Cash"));
        Assert.Equal(1, PlayerPrefs.GetInt("flag1"));
        Assert.Equal("1500", Get<Text>("Cash").text);
        Assert.True(Get<Button>("Play").interactable);
        Assert.False(Get<Button>("Buy").interactable);

        Selection.Buying();
        Do("click Next", "click Previous");
        Assert.Equal(1500, PlayerPrefs.GetInt("Cash"));
        Assert.False(Active("LockScreen"));
        Assert.False(Get<Button>("Buy").interactable);
    }

    [Fact]
    public void ABusCostingMoreThanTheCashCannotBeBought()
    {
        // 4999 cash is too little for buses 2 and 3.
        PlayerPrefs.SetInt("Cash", 4999);
        Do("click Startt", "click Next", "click Next");
        Assert.False(Get<Button>("Buy").interactable);
        Do("click Next");
        Assert.Equal(3, Selection.CurrentBus);
        Assert.False(Get<Button>("Buy").interactable);
    }
}
