/*
 * Shows a shop slot's price as receptacles. Init tints the pipe and builds receptacles sized to
 * the item's price; a purchase fills them and then spends them, and a lack of money is flagged on
 * them.
 */
using System.Collections;
using UnityEngine;

public class EnergySlot : EnergyBlock
{
    public Receptacles _Receptacles;

    public SpriteRenderer MyPipe;

    public Transform BankEntryExitPos;

    public void Init(Things WhatISell, Direction facing, ColourPalette pal)
    {
        if (MyPipe != null) {
            MyPipe.color = pal.HighLightColour;
        }
        SetReceptacles(Buyable.GetPrice(WhatISell), facing, pal);
    }

    void SetReceptacles(int price, Direction facing, ColourPalette pal)
    {
        // Destroys any earlier receptacles, so repeated Init calls leave only one set under this
        // slot.
        if (_Receptacles != null)
            Destroy(_Receptacles.gameObject);
        _Receptacles = Instantiate(Refs.Ref._Prefabs.Receptacles,transform.position,Quaternion.identity, transform).GetComponent<Receptacles>();
        _Receptacles.Init(price, facing, pal,false,true);
    }

    public void BoughtFrom(int Price)
    {                      
        // One ball arrives per unit of price, so a price of 3 fills three receptacles before they
        // are all used.
        for (int i = 0; i < Price; i++)
            _Receptacles.BallArrived(Vector3.zero);

        _Receptacles.BallsUsed();
    }

    public void NotEnoughMoney()
    {
        _Receptacles.NotEnoughMoney();
    }

    public void Sold()
    {
    }

    private void SendBalls()
    {
        
    }

    private IEnumerator CreateBalls(int amount)
    {
        for (int i = 0; i < amount; i++) {      
            yield return new WaitForSeconds(Constants.ShopSendBallsTween);
        }
    }
}
