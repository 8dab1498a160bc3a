using System;

/// <summary>
/// What the shop has selected of each kind of product; OnProductSelected tells of a new selection.
/// </summary>
public static class Shop
{
	public static event Action<DataProduct> OnProductSelected;

	public static int SelectedCharIndex;
	public static int SelectedWandIndex;
	public static int SelectedSpellIndex;
	public static int SelectedChestIndex;

	public static void SelectChest(int index)
	{
		SelectedChestIndex = index;
		OnProductSelected?.Invoke(ManagerGame.Instance.arrayChests[index]);
	}
}
