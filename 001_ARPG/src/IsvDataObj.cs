// InfiniteScrollView の1行分のデータ. 行の表示(IsvViewObj.SetData)に渡される.
public class IsvDataObj
{
}
