/*
 * Pools the bullets of one spell. Init prefills five. Shoot reuses a pooled bullet or creates one
 * when the pool is empty. Update advances live bullets during GAME and returns PASSIVE ones to the
 * pool.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
public class ItemSpell : MonoBehaviour
{
    public Spells spellID;
    public GameObject prefabBullet;
    List<ItemBullet> _arrayLib;
    List<ItemBullet> _arrayLive;

    CharTypes _charType;
    public Action<BulletHit, ItemBullet> CallBackFinish;

    public bool hasFrost;

    void Awake()
    {

    }
    public void Init()
    {
        _arrayLive = new List<ItemBullet>();
        _arrayLib = new List<ItemBullet>();
        ItemBullet o;
        for (int i = 0; i < 5; i++)
        {
            o = CreateBullet();
            _arrayLib.Add(o);
        }
    }

    public void SetCharType(CharTypes charType)
    {
        _charType = charType;
    }
    ItemBullet CreateBullet()
    {
        ItemBullet script;
        GameObject o = Instantiate(prefabBullet, transform);
        o.transform.position = Vector3.zero;

        script = o.GetComponent<ItemBullet>();
        // Bullets take the type stored by SetCharType, so it has to be called before Init.
        script.SetCharID(_charType);
        return script;
    }

    public void Shoot(float angle, Vector3 position, float power, float speedScale = 1, bool miss = false, int bulletID = -1)
    {
        ItemBullet script;
        if (0 < _arrayLib.Count)
        {
            script = _arrayLib[0];
            _arrayLib.RemoveAt(0);
        }
        else
        {
            script = CreateBullet();
        }
        _arrayLive.Add(script);
        script.bulletID = bulletID;
        // Frost is copied at firing time, so a boost change affects only later shots.
        script.hasFrost = hasFrost;
        script.Activate(angle, power, position, spellID, 20 * speedScale, miss);
    }
    public void DisableLiveBullets()
    {
        // Walking backwards keeps RemoveAt from shifting entries that have not been visited yet.
        for (int i = _arrayLive.Count - 1; 0 <= i; i--)
        {
            _arrayLive[i].Disable();
            _arrayLib.Add(_arrayLive[i]);
            _arrayLive.RemoveAt(i);
        }
    }
    void Update()
    {
        // Outside the GAME state, live bullets stay frozen where they are.
        if (SceneGame.gameState != GameState.GAME)
        {
            return;
        }
        ItemBullet o;
        for (int i = 0; i < _arrayLive.Count; i++)
        {
            o = _arrayLive[i];
            o.EnterFrame();

            if (o.state == BulletState.PASSIVE)
            {
                _arrayLive.RemoveAt(i);
                _arrayLib.Add(o);
                // Stepping back means the bullet that shifted into slot i is not skipped.
                i--;
            }
        }

    }

    public bool IsDone { get { return _arrayLive.Count == 0; } }
}
