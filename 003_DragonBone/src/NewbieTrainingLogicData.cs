/*
 * Plain data: a count, a current index and an int-keyed map of items with state, time and hero id.
 */
using System.Collections.Generic;

public class NewbieTrainingLogicData 
{
    public int NewbieTrainingNum;

    public int CurrentClickTrainingIndex;

    public Dictionary<int, NewbieTrainingItemData> m_NewbieTrainingItemDatas;
}

public class NewbieTrainingItemData
{
    public TrainingItemState state;

    public int TrainingTime;

    public int herotempid;
}
