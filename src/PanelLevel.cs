/*
 * Draws the level progress bar: a fill line with a player marker, chest markers placed along it,
 * and the current and next level items. SetData must run first, since it places pooled chest
 * markers and resets the chest-tracking fields that SetToLine and NextChest then move forward.
 * SetToLine is fed the progress as a 0 to 1 fraction and returns a code for the chest being
 * tracked. NextChest plays that chest's take animation and moves on to the next one. Animate,
 * SetToGameState and SetToFinishState run DOTween effects on the player icons and on the content's
 * CanvasGroup.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using System;

public class PanelLevel : MonoBehaviour
{
    public GameObject prefabChest;
    public GameObject Background;
    public GameObject GO_Content;
    public GameObject GO_ContainerChests;
    /// <summary>
    /// Start replaces this with the measured width of LineProgress, so a SetData call made before
    /// Start uses this default. Chest percents and progress values are multiplied by it to get
    /// local x positions.
    /// </summary>
    public float _lineWidth = 850f;
    
    public DataLevel dataLevel;
    public ItemLevel ItemLevelFrom;
    public ItemLevel ItemLevelTo;
    public GameObject ItemLine;
    public Image LineProgress;
    public Image LineBack;
    public RectTransform PlayerPoint;
    public GameObject PlayerCurrent;
    public GameObject PlayerKilled;

    /// <summary>
    /// Pool of chest markers, reused by index across SetData calls and only grown.
    /// </summary>
    private List<ItemChestOnLine> _arrayChests;
    float _chestPlacePercent;
    int _currentChestIndex;
    bool _currentChestTaken;
    /// <summary>
    /// Fraction of the line before a chest at which SetToLine first reports it. For example,
    /// CameraHalfWidth 5, Time 60 and GameSpeed 1 give 5 * 1.2 / 60 = 0.1, so a chest at 0.5 is
    /// reported from 0.4.
    /// </summary>
    float _percentDiff;
    bool _chestCreated;
    void Awake()
    {
        _arrayChests = new List<ItemChestOnLine>();
        // The content starts invisible and is shown later by SetToGameState or SetToFinishState.
        CanvasGroup cg = GO_Content.GetComponent<CanvasGroup>();
        cg.alpha = 0;
        GO_Content.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
    }
    void Start()
    {
        _lineWidth = LineProgress.GetComponent<RectTransform>().rect.size.x;
    }
    public void SetData(DataLevel dataLevel)
    {
        this.dataLevel = dataLevel;
        float time = this.dataLevel.Time * SceneGame.GameSpeed;
        _percentDiff = ManagerParams.CameraHalfWidth * 1.2f / time;
        gameObject.SetActive(true);
        PlayerCurrent.SetActive(true);
        PlayerKilled.SetActive(false);
        ItemLevelFrom.SetLevel(dataLevel.Level);
        ItemLevelTo.SetLevel(dataLevel.Level + 1);
        // Hides every pooled marker, so markers past this level's chest count stay hidden.
        HideChests();
        {
            Chests chest;
            DataLineChest dataLineChest;
            for (int i = 0; i < this.dataLevel.ArrayDataChest.Count; i++)
            {
                dataLineChest = this.dataLevel.ArrayDataChest[i];
                chest = dataLineChest.ChestID;
                ItemChestOnLine itemChestOnLine;
                // Existing markers are reused by index, and a new one is instantiated only when
                // the pool is shorter than the chest list.
                if (i < _arrayChests.Count)
                {
                    itemChestOnLine = _arrayChests[i];
                }
                else
                {
                    GameObject go = Instantiate(prefabChest, GO_ContainerChests.transform);
                    itemChestOnLine = go.GetComponent<ItemChestOnLine>();
                    _arrayChests.Add(itemChestOnLine);
                }
                // For example, a chest at 0.25 on an 850-wide line sits at x = 212.5.
                itemChestOnLine.transform.localPosition = new Vector3(dataLineChest.Percent * _lineWidth, 0, 0);
                itemChestOnLine.SetChest(chest);

                // Chests already taken are dimmed to 0.65 alpha.
                if (dataLineChest.ChestTaken)
                {
                    itemChestOnLine.canvasGroup.alpha = 0.65f;
                }
                else
                {
                    itemChestOnLine.canvasGroup.alpha = 1;
                }
            }
        }
        _chestCreated = false;
        // -1 means no chest is being tracked, and SetToLine then skips all chest logic.
        _currentChestIndex = -1;
        if (0 < this.dataLevel.ArrayDataChest.Count)
        {
            _currentChestIndex = 0;
            _chestPlacePercent = this.dataLevel.ArrayDataChest[_currentChestIndex].Percent;
            _currentChestTaken = this.dataLevel.ArrayDataChest[_currentChestIndex].ChestTaken;
        }
    }
    public void LevelUp(DataLevel dataLevel)
    {
        SetData(dataLevel);
        Animate(1);

        // Tints the fill line and restores white after 0.7 seconds.
        LineProgress.color = new Color(255 / 255f, 174 / 255f, 0, 1);
        ManagerTime.Instance.Delay(0.7f, () =>
        {
            LineProgress.color = Color.white;
        });
    }
    public void Show()
    {
        gameObject.SetActive(true);
    }
    public void Hide()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 1 animates both level items, 2 plays the player-hit effect, and 3 fades the content in. Any
    /// other value does nothing.
    /// </summary>
    public void Animate(int anim)
    {
        if (anim == 1)
        {
            ItemLevelFrom.Animate(1);
            ItemLevelTo.Animate(1);
        }
        else if (anim == 2)
        { 

            PlayerCurrent.SetActive(true);
            PlayerKilled.SetActive(false);
            // Stops scale tweens on the point and resets its scale, so a repeated hit starts again
            // from 1.
            PlayerPoint.transform.DOKill();
            PlayerPoint.transform.localScale = new Vector3(1, 1, 1);
            Sequence sequence = DOTween.Sequence();
            sequence.Append(PlayerPoint.transform.DOScale(1.8f, 0.1f).SetEase(Ease.InBounce));
            // Halfway through, the killed icon replaces the current one and is tinted red. The
            // sequence's completion restores white but leaves the killed icon showing.
            sequence.AppendCallback(() =>
            {
                PlayerCurrent.SetActive(false);
                PlayerKilled.SetActive(true);
                SetColor(new Color(1, 0, 0));
                PlayerPoint.transform.localScale = new Vector3(1.8f, 1.8f, 1.8f);
            });
            sequence.AppendInterval(0.5f);
            sequence.Append(PlayerPoint.transform.DOScale(1f, 0.15f).SetEase(Ease.InBounce));
            sequence.OnComplete(() =>
            {
                SetColor(new Color(1, 1, 1));
            });
        }
        else if (anim == 3)
        {
            SetToGameState(true);
        }
    }
    public void HideChests()
    {
        for (int i = 0; i < _arrayChests.Count; i++)
        {
            _arrayChests[i].gameObject.SetActive(false);
        }
    }
    public void SetToGameState(bool anim)
    {
        PlayerCurrent.SetActive(true);
        PlayerKilled.SetActive(false);

        CanvasGroup cg = GO_Content.GetComponent<CanvasGroup>();
  
        cg.alpha = 0;
        if (anim)
        {
            GO_Content.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
            cg.alpha = 0;
            // The sequence is targeted at the CanvasGroup, so killing by cg stops both this
            // sequence and any DOFade on it before a new one starts.
            DOTween.Kill(cg);
            Sequence sequence = DOTween.Sequence().SetTarget(cg);
            // Fades in over 0.2 seconds after a 0.3 second wait.
            sequence.AppendInterval(0.3f);
            sequence.Append(cg.DOFade(1, 0.2f));
        }
        else
        {
            DOTween.Kill(cg);
            cg.alpha = 1;
            GO_Content.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
        }
    }
    public void SetToFinishState()
    {
        PlayerCurrent.SetActive(false);
        PlayerKilled.SetActive(true);
        CanvasGroup cg = GO_Content.GetComponent<CanvasGroup>();
        RectTransform PanelRT = GO_Content.GetComponent<RectTransform>();
        PanelRT.anchoredPosition = new Vector2(0, 0);
        DOTween.Kill(cg);
        Sequence sequence = DOTween.Sequence().SetTarget(cg);
        sequence.Append(cg.DOFade(0, 0.2f));
        sequence.AppendInterval(0.3f);
        sequence.Append(cg.DOFade(1, 0.2f));
        // Inserted at 0.5 seconds, the slide up to y 320 runs alongside the final fade-in.
        sequence.Insert(0.5f, PanelRT.DOAnchorPos(new Vector2(0, 320), 0.2f));
    }

    /// <summary>
    /// Codes for an untaken chest: 0 is returned once when value reaches Percent minus
    /// _percentDiff, then 1 while value stays below Percent, then 2 on reaching it. Otherwise -1 is
    /// returned. Taken chests are passed silently. For example, with a chest at 0.5 and a diff of
    /// 0.1, values 0.39, 0.4, 0.45 and 0.5 give -1, 0, 1 and 2. If value jumps past Percent in one
    /// call, 0 comes first and 2 on the next call.
    /// </summary>
    public int SetToLine(float value)
    {
        PlayerPoint.anchoredPosition = new Vector2(_lineWidth * value, 0);
        LineProgress.fillAmount = value;
        if (0 <= _currentChestIndex)
        {
            if (_currentChestTaken)
            {
                // Moves past at most one taken chest per call, even if value jumped over several.
                if (_chestPlacePercent <= value)
                {
                    _currentChestIndex++;
                    if (dataLevel.ArrayDataChest.Count <= _currentChestIndex)
                    {
                        _currentChestIndex = -1;
                    }
                    else
                    {
                        _chestPlacePercent = dataLevel.ArrayDataChest[_currentChestIndex].Percent;
                        _currentChestTaken = dataLevel.ArrayDataChest[_currentChestIndex].ChestTaken;
                    }
                }
            }
            else
            {
                if ((_chestPlacePercent - _percentDiff <= value) && !_chestCreated)
                {
                    _chestCreated = true;
                    return 0;
                }
                else if (_chestCreated)
                {
                    if (_chestPlacePercent <= value)
                    {
                        // The index is not advanced here. Until NextChest moves it, a later call
                        // would report 0 again for the same chest.
                        _chestCreated = false;
                        return 2;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
        }
        return -1;
    }
    /// <summary>
    /// Needs _currentChestIndex to be 0 or more, because that value indexes the marker pool.
    /// </summary>
    public void NextChest()
    {
        _arrayChests[_currentChestIndex].TakeAnimation();
        _currentChestIndex++;
        if (dataLevel.ArrayDataChest.Count <= _currentChestIndex)
        {
            _currentChestIndex = -1;
        }
        else
        {
            _chestPlacePercent = dataLevel.ArrayDataChest[_currentChestIndex].Percent;
            _currentChestTaken = dataLevel.ArrayDataChest[_currentChestIndex].ChestTaken;
        }
    }
    public int CurrentChestIndex { get => _currentChestIndex; }
    
    /// <summary>
    /// Sets the color of both player icons; each keeps its own alpha.
    /// </summary>
    public void SetColor(Color color)
    {
        float a = PlayerKilled.GetComponent<Image>().color.a;
        PlayerKilled.GetComponent<Image>().color = new Color(color.r, color.g, color.b, a);
        a = PlayerCurrent.GetComponent<Image>().color.a;
        PlayerCurrent.GetComponent<Image>().color = new Color(color.r, color.g, color.b, a);
    }
}
