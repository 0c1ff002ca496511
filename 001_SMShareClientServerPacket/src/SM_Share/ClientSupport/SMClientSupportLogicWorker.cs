/*
 * Owns at most one HTTP game requester and a delta-time updater that drives it.
 * CreateHttpRequester builds the requester and registers it with the updater, so the requester
 * only advances when the host calls Update; ResetTimer restarts the updater's timing. The
 * certificate flag is passed straight through to a static setting that every worker shares.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;

using OwlLibForUnity.Network.Packet;
using OwlLibForUnity.Log;

using SM_Share.ClientSupport.Network;
using OwlLibForUnity.Network.Http;
using OwlLibForUnity.TimeUtil;

namespace SM_Share.ClientSupport
{
	/// <summary>
	/// 'FOM' 'Free Open Manager' 클라이언트 지원 로직을 수행하는 worker입니다.
	/// </summary>
	public class SMClientSupportLogicWorker
	{
		public SMClientSupportLogicWorker()
		{
			this.updater = new DeltaTimeUpdater();
		}

		public void ResetTimer()
		{
			updater.ResetTimer();
		}
		
		public void Update()
		{
			updater.Update();
		}

		/// <summary>
		/// Null until CreateHttpRequester succeeds.
		/// </summary>
		public SMHttpGameRequester HttpGameRequster
		{
			get
			{
				return this.gameRequster;
			}
		}

		public bool IsUseCustomCertificateValidationCallback
		{
			get
			{
				return HttpsCertificateSupport.IsUseCustomCertificateValidationCallback;
			}
			set
			{
				HttpsCertificateSupport.IsUseCustomCertificateValidationCallback = value;
			}
		}

		public bool CreateHttpRequester(string host, 
            Action<string, Exception> unhandledErrorCallback,
            IDataSerializer requestDataSerializer, IDataSerializer responseDataSerializer, 
            bool removeExistRequster = false)
		{
			// When replacing, the old requester is first removed from the updater so Update stops
			// driving it.
			if (removeExistRequster && this.gameRequster != null)
			{
				this.updater.Remove(this.gameRequster);
				this.gameRequster = null;
			}

			// Without removeExistRequster, an existing requester is kept and false is returned.
			if (this.gameRequster != null)
			{
				return false;
			}

			this.gameRequster = SMHttpGameRequesterCreator.Create(host, unhandledErrorCallback, requestDataSerializer, responseDataSerializer);
			this.gameRequster.EnableRequestLog = false;

			updater.Add(this.gameRequster);
			return true;
		}

        private DeltaTimeUpdater updater;
        private SMHttpGameRequester gameRequster;
	}
}
