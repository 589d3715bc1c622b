/*
 * Block art for a shop: it turns the shop part to face one of four directions and shows a scaled
 * copy of the item for sale.
 */
using UnityEngine;

public class IndieShopArt : BlockArt
{
    public Transform HolesPos;
    public Transform WarePos;
    public Transform ShopPart;
    public Transform FacingDownShopPart;
    
    readonly Vector3 WareScale =new Vector3(0.53592f,0.53592f,0.015f);

    public override void SetFacing(Direction dir)
    {
        FacingDownShopPart.gameObject.SetActive(dir == Direction.Down);
        // Only the X angle differs between directions, in 90 degree steps; any other Direction
        // value keeps the last rotation.
        switch (dir)
        {
            case Direction.Up:
                ShopPart.localRotation = Quaternion.Euler(-90, -90, -90);
                break;
            case Direction.Down:
                ShopPart.localRotation = Quaternion.Euler(90, -90, -90);
                break;
            case Direction.Left:
                ShopPart.localRotation = Quaternion.Euler(180, -90, -90);
                break;
            case Direction.Right:
                ShopPart.localRotation = Quaternion.Euler(0, -90, -90);
                break;
        }
    }

    public void SetWare(Things whatIsell)
    {
        foreach (Transform t in WarePos.transform)
        {
            // Destroy takes effect at the end of the frame, so the old ware still exists while the
            // new one is spawned next to it.
            Destroy(t.gameObject);
        }
        BlockArt displayed = ArtSpawner.SpawnBlockArt(WarePos, whatIsell);
        displayed.SetShop(true);
        // The ware is coloured with this shop's palette rather than keeping its own colours.
        displayed.SetColour(Palette);

        // Combines the spawned art's own scale with WareScale through MultiplyVector3s.
        displayed.transform.localScale = displayed.transform.localScale.MultiplyVector3s(WareScale);

    }
}
