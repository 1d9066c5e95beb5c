/*
 * Plays one sound at a time through a single static MediaPlayer that all instances share.
 * _isPausing marks that the current player was paused and can be resumed. Play either resumes that
 * paused player or releases it and builds a new one. Stop and Pause act on whatever player exists
 * and do nothing before the first Play.
 */
using Android.Content.Res;
using Android.Media;
using Android.Net;
using ExplorerDx.Services;
using System;
using ExplorerDx.Models;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.AudioService))]
namespace ExplorerDx.Droid.Services
{
    public class AudioService : IAudioService
    {
        private static MediaPlayer _player;
        private static bool _isPausing;

        public void Play(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }

            if (_player == null || !_isPausing)
            {
                _player?.Release();
                _player = new MediaPlayer();
                AssetFileDescriptor afd = null;
                if (!filePath.Contains("/"))
                {
                    afd = Android.App.Application.Context.Assets.OpenFd(filePath);
                    _player.SetDataSource(afd.FileDescriptor, afd.StartOffset, afd.Length);
                }
                else
                {
                    Android.Net.Uri uri = Android.Net.Uri.Parse("file://" + filePath);
                    _player.SetDataSource(ExplorerDx.Droid.Models.Forms.Context, uri);
                }
                // Playback begins from the Prepared handler, which is attached before Prepare is
                // called.
                _player.Prepared += (s, e) => { _player.Start(); };
                _player.Prepare();
            }
            else
            {
                _player.Start();
                _isPausing = false;
            }
        }

        public bool IsPlaying
        {
            get
            {
                if (_player == null)
                {
                    return false;
                }
                else
                {
                    return _player.IsPlaying;
                }
            }
        }

        public void Stop()
        {
            if (_player == null)
            {
                return;
            }
            // Stop clears _isPausing, so a Play after Pause followed by Stop creates a new
            // player.
            _player.Stop();
            _isPausing = false;
        }

        public void Pause()
        {
            if (_player == null)
            {
                return;
            }
            _player.Pause();
            _isPausing = true;
        }
    }
}
