/*
 * Plays full-screen movies on a handheld device: the opening CG, limited by a play counter kept in
 * PlayerPrefs, and a movie per hero type. Each entry point writes the chosen path into the shared
 * static m_MoviePath and then calls Play, so the path must be set before Play runs. Input cancels
 * playback.
 */
using System;
using UnityEngine;

using MitaTec;

public class UIMoviePlay
{
    /// <summary>
    /// Hero ids 1 to 3 are compared with RoleInfo.HeroId; any other id has no movie.
    /// </summary>
    private enum UIRoleType
    {
        Jianshi = 1,
        Cike,
        Fashi,
    }

    //cg movie
    private const int CgMoviePlayedCountLimit = 1000;
    private static string m_CGMoviePath = "Video/CG/DFM_CG_01.mp4";
    private static string m_CikeMoviePath = "Video/Cike/Cike.mp4";
    private static string m_JianshiMoviePath = "Video/Jianshi/Jianshi.mp4";
    private static string m_FashiMoviePath = "Video/Fashi/Fashi.mp4";
    private static string m_MoviePath = string.Empty; 
    private static void Play()
    {
        try
        {
            Handheld.PlayFullScreenMovie(m_MoviePath, Color.black, FullScreenMovieControlMode.CancelOnInput);
        }
        catch (System.Exception
                               ex

                               )
        {
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    internal static void PlayCgMovie()
    {
        string countKey = "CGMoviePlayedCount";
        // The count is stored across sessions; once it reaches 1000 the CG is no longer played.
        int playedCount = PlayerPrefs.GetInt(countKey, 0);
        if (playedCount >= CgMoviePlayedCountLimit)
        {
            return;
        }

        // The count is raised and saved before playing, so a play that fails still counts.
        playedCount += 1;
        PlayerPrefs.SetInt(countKey, playedCount);
        m_MoviePath = m_CGMoviePath;
        //统计
        NormLog.Instance.Record(GameEventCode.PlayerCG);
        Play();
    }

    internal static void PlayRoleMovie()
    {
        RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
        if (null != currentRole)
        {
            // Reset first, so an unmatched HeroId leaves the path empty and nothing plays rather
            // than the previous movie. Unlike the overload below, this version records no
            // statistic and does nothing without a current role.
            m_MoviePath = string.Empty;
            switch (currentRole.HeroId)
            {
                case (int)UIRoleType.Jianshi: m_MoviePath = m_JianshiMoviePath; break;
                case (int)UIRoleType.Cike: m_MoviePath = m_CikeMoviePath; break;
                case (int)UIRoleType.Fashi: m_MoviePath = m_FashiMoviePath; break;
            }

            if (!string.IsNullOrEmpty(m_MoviePath))
            {
                Play();
            }
        }
    }

    internal static void PlayRoleMovie(int heroId)
    {
        m_MoviePath = string.Empty;
        switch (heroId)
        {
            case (int)UIRoleType.Jianshi: m_MoviePath = m_JianshiMoviePath; break;
            case (int)UIRoleType.Cike: m_MoviePath = m_CikeMoviePath; break;
            case (int)UIRoleType.Fashi: m_MoviePath = m_FashiMoviePath; break;
        }

        if (!string.IsNullOrEmpty(m_MoviePath))
        {
            //统计
            NormLog.Instance.Record(GameEventCode.PlayHeroMovie);
            Play();
        }

    }
}
