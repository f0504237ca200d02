/*
 * Holds a region ID and an access key ID and secret, which the constructor sets together and which
 * stay replaceable through public properties.
 */
using UnityEngine;

namespace Aliyun.Green.Core
{   
	internal class DefaultProfile
	{
		public DefaultProfile( string regionId, string accessKeyId, string accessKeySecret )
		{
			this.regionId = regionId;
			this.accessKeyId = accessKeyId;
			this.accessKeySecret = accessKeySecret;
		}

        public string regionId { get; set; }
        public string accessKeyId { get; set; }
        public string accessKeySecret { get; set; }
    }
}
