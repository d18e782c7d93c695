/*
 * Tracks four point pools for a unit, each with a maximum and a current value, and reports changes
 * to registered listeners as percentages of the maximum. Heal raises a pool up to its maximum.
 * Damage lowers it, and any shortfall in WP, FP or AP spills into HP. The unit dies once HP
 * reaches 0 or below, after which Heal and Damage no longer change anything.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class UnitPointsModule {
    public enum PointType {
        HP,
        WP,
        FP,
        AP
    }

    private float _maxHp;
    private float _maxWp;
    private float _maxFp;
    private float _maxAp;

    private float _currentHp;
    private float _currentWp;
    private float _currentFp;
    private float _currentAp;

    /// <summary>
    /// Only HP damage sets this false, and nothing sets it true again, so death is final for this
    /// instance.
    /// </summary>
    private bool _isAlive;
    private List<IOnPointsChange> _pointListeners;

    public UnitPointsModule() : this(100, 100, 100, 100) { }

    public UnitPointsModule(float hp, float wp, float fp, float ap) {
        _maxHp = hp;
        _maxWp = wp;
        _maxFp = fp;
        _maxAp = ap;

        _currentHp = hp;
        _currentWp = wp;
        _currentFp = fp;
        _currentAp = ap;

        _isAlive = true;

        _pointListeners = new List<IOnPointsChange>();
    }

    /// <summary>
    /// A new listener gets all four current percentages at once, so it does not have to wait for
    /// the first change.
    /// </summary>
    public void AddPointListener(IOnPointsChange listener) {
        _pointListeners.Add(listener);
        listener.OnPointsChange(_currentHp * 100 / _maxHp, _currentWp * 100 / _maxWp, _currentFp * 100 / _maxFp, _currentAp * 100 / _maxAp);
    }

    public void RemovePointListener(IOnPointsChange litener) {
        if (_pointListeners.Contains(litener)) {
            _pointListeners.Remove(litener);
        }
    }

    private void NotifyAll() {
        foreach (IOnPointsChange listener in _pointListeners) {
            listener.OnPointsChange(_currentHp * 100 / _maxHp, _currentWp * 100 / _maxWp, _currentFp * 100 / _maxFp, _currentAp * 100 / _maxAp);
        }
    }

    /// <summary>
    /// Sends one pool's percentage to each listener, in the order they were registered.
    /// </summary>
    private void NotyfyType(PointType type, float value) {
        foreach (IOnPointsChange listener in _pointListeners) {
            listener.OnPointChange(type, value);
        }
    }

    public void Heal(PointType type, float value) {
        if (_isAlive) switch (type) {
                case PointType.HP:
                    _currentHp += value;
                    // Capped at the maximum: with max 100, current 90 and a heal of 30, HP ends at
                    // 100 and listeners get 100.
                    _currentHp = _currentHp > _maxHp ? _maxHp : _currentHp;

                    NotyfyType(PointType.HP, _currentHp * 100 / _maxHp);
                    break;

                case PointType.WP:
                    _currentWp += value;
                    _currentWp = _currentWp > _maxWp ? _maxWp : _currentWp;

                    NotyfyType(PointType.WP, _currentWp * 100 / _maxWp);
                    break;

                case PointType.FP:
                    _currentFp += value;
                    _currentFp = _currentFp > _maxFp ? _maxFp : _currentFp;

                    NotyfyType(PointType.FP, _currentFp * 100 / _maxFp);
                    break;

                case PointType.AP:
                    _currentAp += value;
                    _currentAp = _currentAp > _maxAp ? _maxAp : _currentAp;

                    NotyfyType(PointType.AP, _currentAp * 100 / _maxAp);
                    break;
            }
    }

    public void Damage(PointType type, float value) {
        if (_isAlive) switch (type) {
                case PointType.HP:
                    _currentHp -= value;
                    // HP is not clamped, so the reported percentage can go negative: 20 of 100 HP
                    // hit for 30 gives -10, and the unit is dead.
                    _isAlive = _currentHp > 0;

                    NotyfyType(PointType.HP, _currentHp * 100 / _maxHp);
                    break;
                case PointType.WP:
                    _currentWp -= value;
                    // Overflow goes to HP: 10 WP hit for 25 leaves -15, so HP takes 15 and WP is
                    // set to 0. Listeners hear the HP change before the WP one.
                    if (_currentWp < 0) {
                        Damage(PointType.HP, -_currentWp);
                        _currentWp = 0;
                    }

                    NotyfyType(PointType.WP, _currentWp * 100 / _maxWp);
                    break;
                case PointType.FP:
                    _currentFp -= value;
                    if (_currentFp < 0) {
                        Damage(PointType.HP, -_currentFp);
                        _currentFp = 0;
                    }

                    NotyfyType(PointType.FP, _currentFp * 100 / _maxFp);
                    break;
                case PointType.AP:
                    _currentAp -= value;
                    if (_currentAp < 0) {
                        Damage(PointType.HP, -_currentAp);
                        _currentAp = 0;
                    }

                    NotyfyType(PointType.AP, _currentAp * 100 / _maxAp);
                    break;
            }
    }

    public float GetCurrent(PointType type) {
        switch (type) {
            case PointType.HP:
                return _currentHp;
            case PointType.WP:
                return _currentWp;
            case PointType.FP:
                return _currentFp;
            case PointType.AP:
                return _currentAp;
        }
        // Reached only for a value outside the four named members, such as a cast integer; -1
        // marks it.
        return -1;
    }

    /// <summary>
    /// Same formula as the listener payload, current times 100 over max, so a pool at 25 of 50
    /// reads 50.
    /// </summary>
    public float GetCurrentPercent(PointType type) {
        switch (type) {
            case PointType.HP:
                return _currentHp * 100 / _maxHp;
            case PointType.WP:
                return _currentWp * 100 / _maxWp;
            case PointType.FP:
                return _currentFp * 100 / _maxFp;
            case PointType.AP:
                return _currentAp * 100 / _maxAp;
        }
        return -1;
    }

    public bool IsAlive { get { return _isAlive; } }
}
