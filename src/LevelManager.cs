/*
 * Builds the level-select list and pages through it. InitLevel makes m_Level_Max entries,
 * unlocking those up to the player's reached level and copying their stars and best times. The
 * page methods slice that list into pages of m_PageNum using m_CurrPage, which PrePageLevels and
 * NextPageLevels move before slicing. SetLevel picks the level to play.
 */
using System.Collections.Generic;
using System;

public class LevelManager : Single<LevelManager> {
    private readonly List<Level> list = new List<Level>();
    private readonly int m_Level_Max = 10;
    private readonly int m_PageNum = 12;
    private int m_CurrPage = 1;

    public LevelManager() {
        InitLevel();
    }

    public List<Level> PageLevels() {
        // With 10 levels and 12 per page, the count is not above 12, so page 1 returns GetRange(0,
        // 10).
        if (list.Count > m_PageNum) {
            return list.GetRange((m_CurrPage - 1) * m_PageNum, m_PageNum);
        } else {
            return list.GetRange((m_CurrPage - 1) * m_PageNum, list.Count);
        }
    }

    public List<Level> PrePageLevels() {
        if (m_CurrPage - 1 <= 0) {
            return null;
        } else {
            m_CurrPage--;
            return list.GetRange((m_CurrPage - 1) * m_PageNum, m_PageNum);
        }
    }

    public List<Level> NextPageLevels() {
        // With 10 levels, 10 / 12 is 0 by integer division, so from page 1 this returns null and
        // the page stays put.
        if (m_CurrPage > list.Count / m_PageNum) {
            return null;
        } else {
            m_CurrPage++;
            if (m_CurrPage * m_PageNum >= list.Count) {
                return list.GetRange((m_CurrPage - 1) * m_PageNum, list.Count - (m_CurrPage - 1) * m_PageNum);
            } else {
                return list.GetRange((m_CurrPage - 1) * m_PageNum, m_PageNum);
            }
        }
    }

    public void InitLevel() {
        list.Clear();
        int num = PlayerManager.Instance.player.level;

        for (int i = 1; i <= m_Level_Max; i++) {
            Level item = new Level {
                Index = i,
                Name = "Level" + i
            };

            if (i > num) {
                item.Lock = true;
            } else {
                item.Lock = false;
                item.Star = PlayerManager.Instance.player.GetStars(item.Index);
                item.BestTime = PlayerManager.Instance.player.GetBestTime(item.Index);
            }

            list.Add(item);
        }
    }

    public bool SetLevel(int lev) {
        // Zero means the player's highest reached level; the result must be between 1 and
        // list.Count and not above that level.
        if (lev == 0) {
            lev = PlayerManager.Instance.player.level;
        }

        if (lev > 0 && lev <= list.Count && PlayerManager.Instance.player.level >= lev) {
            PlayerManager.Instance.player.curLevel = lev;

            return true;
        }
        return false;
    }
}
