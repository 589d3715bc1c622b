/*
 * Enum of message keys for ConTute. Each member's integer is its position in the list, so
 * inserting or reordering a name changes the number of every member after it.
 */
using UnityEngine;

public enum ConTuteMsgs
{
    RUReady, ThisEbank, StoreEhere, ThisShop, BuyBlocksHere, BlocksCostE, ThesePrices, MoveControls, ActionControls, BuyReactor, PlaceReactor,
    ReactorOnFuelMakesE, YourReactorMakingE, ReactorNotConnected, BuyWall, PlaceWall, ReactorNowConnected, UAreEarning, BuildAnotherReactor, GoalIsDestroy,
    LazersConsume, OneLazerUsesAllE, HaveMoreReactorsThanLazers, BuyLazer, PlaceLazer, LazersBlock, PlayOn, MoveControlsGamePad, ActionControlsGamePad,
    ThisIsYourIncomeGauge, GaugeShowsZeroIncome, GaugeShowsTwoIncome, GaugeShowsOneIncomeNow, IfGuageIsPink, SellLazers, TurnWithLeftStick
}
