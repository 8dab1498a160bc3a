using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Отвечает за подвижный pager внизу окна выбора.
/// </summary>
public class ScrollPager : MonoBehaviour
{
    [SerializeField] private EItemType _itemType;

    [SerializeField] private GameObject _prefabDot;
    [SerializeField] private RectTransform RectTransform_Selection;

    [SerializeField] private Color SelectedColor;
    [SerializeField] private Color UnlockedColor;
    [SerializeField] private Color UnlockableColor;
    [SerializeField] private Color LockedColor;

    private Image[] _foregroundDotImages; // точки pager'а

    private DataProduct[] _products; // все продукты определенного типа, для которого создается pager

    private int _dotsCount; // кол-во точек
    private float _dotWidth; // ширина точки
    private float _spacing; // отступ между точками

    private int _selectedIndex; // выбранный индекс

    #region МОИ МЕТОДЫ

    #region UNITY_METHODS 

    void OnDestroy()
    {
        if (_itemType == EItemType.Chest)
            Shop.OnProductSelected -= OnProductSelected;
    }

    #endregion

    /// <summary>
    /// Метод для инициализации pager с выбранным количеством точек
    /// </summary>
    /// <param name="dotsCount"></param>
    public void Init(int dotsCount)
    {
        // Only the chest pager listens to the shop event; OnDestroy unsubscribes the same type.
        // Calling Init twice subscribes twice.
        if (_itemType == EItemType.Chest)
            Shop.OnProductSelected += OnProductSelected;

        _dotsCount = dotsCount;

        // ширина точек
        _dotWidth = _prefabDot.GetComponent<RectTransform>().sizeDelta.x;

        // отступ между точками
        _spacing = GetComponent<HorizontalLayoutGroup>().spacing;

        // Products must be loaded before any colour update reads _products.
        SetProducts();

        CreateDots(dotsCount);
    }

    /// <summary>
    /// Метод для обновления pager'а
    /// </summary>
    /// <param name="selectedIndex"></param>
    public void UpdatePager(int selectedIndex)
    {
        // обновление выбранного продукта
        UpdateSelection(selectedIndex);

        // обновление цветов точек
        UpdateDotColors();
    }

    /// <summary>
    /// Метод вызываемый событием о выборе продукта для удачного обновления pager'а
    /// </summary>
    /// <param name="product"></param>
    private void OnProductSelected(DataProduct product)
    {
        // обновление цветов точек
        UpdateDotColors();
    }

    /// <summary>
    /// Метод для создания точек pager'а
    /// </summary>
    /// <param name="count"></param>
    public void CreateDots(int count)
    {
        // Calling this again creates new dots without destroying the old ones; the array only
        // tracks the latest set.
        _foregroundDotImages = new Image[count];

        for (int i = 0; i < count; i++)
        {
            // The colour goes on the first Image found in the dot prefab, including the root's own
            // Image if it has one.
            _foregroundDotImages[i] = Instantiate(_prefabDot, transform).GetComponentInChildren<Image>();
        }
    }

    /// <summary>
    /// Метод для обновления выбранного продукта для смещения белого pager'а
    /// </summary>
    /// <param name="selectedIndex"></param>
    public void UpdateSelection(int selectedIndex)
    {
        if (RectTransform_Selection != null)
        {
            // ставим отдельные координаты, чтобы pager смещался адекватно
            selectedIndex = Mathf.Clamp(selectedIndex, 1, _dotsCount - 2);

            // обновляем позицию pager'а
            RectTransform_Selection.anchoredPosition = new Vector2(selectedIndex * (_dotWidth + _spacing) + (_dotWidth / 2), RectTransform_Selection.anchoredPosition.y);
        }
    }

    /// <summary>
    /// Метод для выбора страницы для обновления pager'а. Выбирается независимо от выделения продукта
    /// </summary>
    /// <param name="selected"></param>
    public void SelectPage(int selected)
    {
        // Only records the page and recolours; the sliding highlight is moved separately by
        // UpdateSelection.
        _selectedIndex = selected;

        UpdateDotColors();
    }

    /// <summary>
    /// Метод для обновления цвета точек.
    /// </summary>
    public void UpdateDotColors()
    {
        // Dots are indexed the same as _products, so dotsCount must not exceed the product array
        // length for non-chest types, or _products[i] throws.
        for (int i = 0; i < _dotsCount; i++)
        {
            // если это pager для выбора Шкатулок - Chest, то
            if (_itemType == EItemType.Chest)
            {
                // если это выбранная страница, то покрашиваем ее в цвет Selected
                if (i == SelectedProductIndex)
                {
                    _foregroundDotImages[i].color = SelectedColor;
                }
                // в иных случаях ставим цвет Unlockable, т.е. просто откытый продукт
                else
                {
                    _foregroundDotImages[i].color = UnlockableColor;
                }
            }
            // для остальных pager не учитываем кликабельные точки
            #region NON CLICKABLE DOTS PAGER

            // если это выбранная страница, то покрашиваем ее в цвет Selected
            else if (i == _selectedIndex)
            {
                _foregroundDotImages[i].color = SelectedColor;
            }

            // если продукт открыт и не выбран, то закрашиваем в цвет Unlocked
            else if (_products[i].ProductState == ProductStates.Opened)
            {
                _foregroundDotImages[i].color = UnlockedColor;
            }

            // если продукт закрыт и его уровень выше уровня игрока более, чем на два, то
            // на этой странице нельзя будет открыть продукт сразу
            else if (_products[i].ProductState == ProductStates.Closed &&
                     (_products[i].Level - ManagerGame.Instance.Player.Level) > 2)
            {
                _foregroundDotImages[i].color = LockedColor;
            }

            // в остальных случаях продукт доступен для открытия
            else
            {
                _foregroundDotImages[i].color = UnlockableColor;
            }
            #endregion
        }
    }

    /// <summary>
    /// Метод для назначения соответсвующих продуктов для pager'а
    /// </summary>
    private void SetProducts()
    {
        // для магов
        if (_itemType == EItemType.Char)
        {
            _products = ManagerGame.Instance.arrayCharsShop.ToArray();
        }
        // для посоха
        else if (_itemType == EItemType.Wand)
        {
            _products = ManagerGame.Instance.arrayWands.ToArray();
        }
        // для заклинаний
        else if (_itemType == EItemType.Spell)
        {
            _products = ManagerGame.Instance.arraySpells.ToArray();
        }
        // для сундков
        else if (_itemType == EItemType.Chest)
        {
            _products = ManagerGame.Instance.arrayChests.ToArray();
        }
    }

    /// <summary>
    /// Получаем индекс какого продукта выбран для выбранного типа pager
    /// </summary>
    private int SelectedProductIndex
    {
        get
        {
            // для магов
            if (_itemType == EItemType.Char)
            {
                return Shop.SelectedCharIndex;
            }
            // для посоха
            else if (_itemType == EItemType.Wand)
            {
                return Shop.SelectedWandIndex;
            }
            // для заклинаний
            else if (_itemType == EItemType.Spell)
            {
                return Shop.SelectedSpellIndex;
            }
            // для сундков
            else if (_itemType == EItemType.Chest)
            {
                return Shop.SelectedChestIndex;
            }

            // Unreachable for the known types; a chest pager would then match no dot and colour
            // all as Unlockable.
            return -1;
        }
    }

    // типы продуктов
    private enum EItemType
    {
        Char,
        Wand,
        Spell,
        Chest
    }
    #endregion
}
