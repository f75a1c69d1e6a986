namespace UnityGMClient
{
    /// <summary>
    /// Int-backed enum: OK is zero, the errors are one to three, and Max is four, the count of
    /// members before it.
    /// </summary>
    public enum ePurchaseShopItem_Error_Type
    {
        ePurchaseShopItem_Error_Type_OK = 0,
        ePurchaseShopItem_Error_Type_NotExist = 1,
        ePurchaseShopItem_Error_Type_ToTop = 2,
        ePurchaseShopItem_Error_Type_ResNotEnough = 3,
        ePurchaseShopItem_Error_Type_Max = 4,
    }
}
