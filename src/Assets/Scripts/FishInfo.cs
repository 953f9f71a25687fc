/*
 * Holds one fish's values as private fields, each exposed through a public property whose getter
 * returns the field and whose setter stores the value unchanged. No property checks ranges or ties
 * one value to another, so callers must keep related values consistent themselves.
 */
using System;

/// <summary>
/// 鱼信息 - 保存到服务器的鱼信息
/// </summary>
public class FishInfo
{
    /// <summary>
    /// Null until Name is set; no default string is assigned.
    /// </summary>
    private string name;
    private int price;
    private int maxMinute;
    private int maxPrice;//鱼最大市场价
    private int maxDiamond = 0; //滞钻
    private int nowGetGold = 0;
    private int oneHourPrice = 0; //1小时喂养能获得多少(滞后单一鱼贡献1小时亲密度值)
    private int maxWeight;
    /// <summary>
    /// As a DateTime struct this starts at DateTime.MinValue, not null, so a fish never given a
    /// max-weight date reports that minimum value.
    /// </summary>
    private DateTime maxWeightDate;

    private int count; //暂时只用于：缓存式堆叠同一钻石价格水族馆相同鱼

    /// <summary>
    /// 保存需要上传到服务器的信息 一条鱼池中相同的鱼价格连接LIST中一起存
    /// </summary>
    private int storeCount = 0;
    /// <summary>
    /// Also DateTime.MinValue until StoreStartDate is assigned.
    /// </summary>
    private DateTime storeStartDate;

    /// <summary>
    /// The setter does not compare against Price, so MaxPrice can be stored below it.
    /// </summary>
    public int MaxPrice
    { //同物画布
        get
        {
            return maxPrice;
        }
        set
        {
            maxPrice = value;
        }
    }

    public int MaxDiamond
    { //同物画布
        get
        {
            return maxDiamond;
        }
        set
        {
            maxDiamond = value;
        }
    }

    public int NowGetGold
    { //同物画布
        get
        {
            return nowGetGold;
        }
        set
        {
            nowGetGold = value;
        }
    }

    public int OneHourPrice
    { //个体动态
        get
        {
            return oneHourPrice;
        }
        set
        {
            oneHourPrice = value;
        }
    }

    public int MaxMinute
    { //鱼属性最大继续时间
        get
        {
            return maxMinute;
        }
        set
        {
            maxMinute = value;
        }
    }
    

    public string Name
    {
        get
        {
            return name;
        }

        set
        {
            name = value;
        }
    }

    public int Price
    {
        get
        {
            return price;
        }

        set
        {
            price = value;
        }
    }


    /// <summary>
    /// Count and StoreCount are separate fields; setting one never changes the other.
    /// </summary>
    public int Count
    {
        get
        {
            return count;
        }

        set
        {
            count = value;
        }
    }

    public int StoreCount
    {
        get
        {
            return storeCount;
        }

        set
        {
            storeCount = value;
        }
    }


    public DateTime StoreStartDate
    {
        get
        {
            return storeStartDate;
        }

        set
        {
            storeStartDate = value;
        }
    }

    public int MaxWeight
    {
        get
        {
            return maxWeight;
        }

        set
        {
            maxWeight = value;
        }
    }
    
    public DateTime MaxWeightDate
    {
        get
        {
            return maxWeightDate;
        }

        set
        {
            maxWeightDate = value;
        }
    }

}
