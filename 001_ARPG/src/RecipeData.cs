/*
 * Copies a recipe reply into two lists where matNums[i] is the count of material matIds[i]; null
 * arrays leave a list empty.
 */
using System.Collections.Generic;

// 賢者の石のレシピ (素材と料金).
public class RecipeData
{
	public List<int> matIds = new List<int>();
	public List<int> matNums = new List<int>();
	public int price;

	public RecipeData(SSvCardRecipeData _data)
	{
		price = _data.price;
		if (_data.matIds != null)
		{
			matIds.AddRange(_data.matIds);
		}
		if (_data.matNums != null)
		{
			matNums.AddRange(_data.matNums);
		}
	}
}
