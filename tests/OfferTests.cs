/*
 * Checks the revive and boost-coins purchase offers against Store: buying with no Store.Approve
 * fails, Approve with a product's store ID makes that purchase succeed, and an offer acts on
 * success only for its own product. Die brings the game to GAME_OVER, which opens the revive
 * offer; StoreID maps a product to the ID that Approve takes.
 */
using AppStore;
using UnityEngine;
using Xunit;

public class OfferTests
{
    readonly Play _play = new Play();

    string Die()
    {
        // Mana 0 keeps the shield from absorbing, so the 9999 hit kills, and 1.3 s later the game
        // is over.
        _play.Scene.Player.Panel_PlayerMana.manaValue = 0;
        _play.Handle("hit 9999");
        return _play.Handle("wait 1.3");
    }

    static string StoreID(InAppProduct product)
    {
        return InAppValue.GetInApp(product).InAppID;
    }

    [Fact]
    public void TheReviveOfferOpensAtGameOverAndTheUnpaidStoreFailsItsPurchase()
    {
        // With ads on, the revive offer costs $2.99, is headed REVIVE AND NO ADS and shows the
        // banner; buying without an approval fails and closes it, and the game stays over.
        Assert.Contains("| revive coins=500 price=$2.99 header=REVIVE AND NO ADS banner=True x=0 animator=Open purchase=none game=GAME_OVER", Die());
        Assert.Contains("animator=ScaleOut purchase=Failed \"PURCHASE FAILED\" game=GAME_OVER", _play.Handle("click revive buy"));

        // Offline, buying reports no connection; closing the offer after going back online changes
        // nothing, so the last result stays NoConnection.
        _play.Handle("offline");
        _play.Handle("show revive");
        Assert.Contains("animator=ScaleOut purchase=NoConnection \"NO INTERNET CONNECTION\" game=GAME_OVER", _play.Handle("click revive buy"));
        _play.Handle("online");
        _play.Handle("show revive");
        Assert.Contains("animator=ScaleOut purchase=NoConnection", _play.Handle("click revive close"));
    }

    [Fact]
    public void AnApprovedPurchaseRevivesOnlyForTheOffersOwnProduct()
    {
        Die();
        ItemPlayer player = _play.Scene.Player;
        float x = player.transform.position.x;
        // Approving the coins product reports success but leaves the offer open and the game over;
        // the offer's own product revives the player in place, with the wand opaque and full
        // health and mana.
        Store.Approve(StoreID(InAppProduct.REVIVE_PURCHASECOINS));
        Assert.Contains("animator=Open purchase=Successful \"PURCHASE SUCCESSFUL\" game=GAME_OVER", _play.Offer("revive"));

        Store.Approve(StoreID(InAppProduct.REVIVE_PURCHASE1));
        Assert.Contains("animator=ScaleOut purchase=Successful \"PURCHASE SUCCESSFUL\" game=GAME", _play.Offer("revive"));
        Assert.True(player.gameObject.activeSelf);
        Assert.Equal(x, player.transform.position.x);
        Assert.Equal(1, player._itemWand._sprite.color.a);
        Assert.Contains("game=GAME char=IDLE hand=TOUCH_UP health=2500/2500 mana=3500/3500", _play.Handle("wait 0.1"));
    }

    [Fact]
    public void WithAdsOffTheOfferIsTheSecondProductWithoutTheBanner()
    {
        // With ads off the offer is the $1.99 product headed REVIVE, with no banner and at x -156;
        // the first product no longer revives, and the second does.
        _play.Handle("ads off");
        Assert.Contains("revive coins=500 price=$1.99 header=REVIVE banner=False x=-156", Die());

        Store.Approve(StoreID(InAppProduct.REVIVE_PURCHASE1));
        Assert.Contains("purchase=Successful \"PURCHASE SUCCESSFUL\" game=GAME_OVER", _play.Offer("revive"));
        Store.Approve(StoreID(InAppProduct.REVIVE_PURCHASE2));
        Assert.Equal(GameState.GAME, SceneGame.gameState);
    }

    [Fact]
    public void TheBoostCoinsOfferBuysCoinsAndRevivesNothing()
    {
        // The boost offer sells 250 coins for $0.99; an approved revive product reports success
        // but leaves it open, and REVIVE_PURCHASECOINS closes it.
        Assert.Equal("boostoffer coins=250 price=$0.99 animator=Open purchase=none game=GAME", _play.Handle("show boostoffer"));
        Assert.Equal("boostoffer coins=250 price=$0.99 animator=ScaleOut purchase=Failed \"PURCHASE FAILED\" game=GAME", _play.Handle("click boostoffer buy"));

        _play.Handle("show boostoffer");
        Store.Approve(StoreID(InAppProduct.REVIVE_PURCHASE2));
        Assert.Equal("boostoffer coins=250 price=$0.99 animator=Open purchase=Successful \"PURCHASE SUCCESSFUL\" game=GAME", _play.Offer("boostoffer"));
        Store.Approve(StoreID(InAppProduct.REVIVE_PURCHASECOINS));
        Assert.Contains("animator=ScaleOut purchase=Successful", _play.Offer("boostoffer"));
    }

    [Fact]
    public void AnOffersActionIdIsTheLastPartOfItsStoreIdAndItsStateIsReadLive()
    {
        // REVIVE_PURCHASE1 gives the action ID revive1, and IsPurchased follows a later
        // Store.Approve instead of keeping its value from Create.
        DataInAppAction action = DataInAppAction.Create(InAppProduct.REVIVE_PURCHASE1);
        Assert.Equal("revive1", action.InAppActionID);
        Assert.Equal("$2.99", action.LocalizedPrice);
        Assert.False(action.IsPurchased);

        Store.Approve(StoreID(InAppProduct.REVIVE_PURCHASE1));
        Assert.True(action.IsPurchased);
    }
}
