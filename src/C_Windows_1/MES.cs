/*
 * Posts leak-test records as JSON to an HTTP endpoint on a host and port supplied when an MES
 * object is built. Each UploadData overload serializes its record with Json.NET and logs the URL,
 * body and reply through the shared log's MESDebug. It then hands the body to the static HTTPPost,
 * which sends it and returns the reply text. The two record classes hold only strings, so every
 * value goes out as a JSON string under its property name as written.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace C_Windows_1
{
    class MES
    {

        /// <summary>
        /// Static, so every MES instance shares one host and port: the most recently constructed
        /// instance decides where all uploads go, including uploads through instances built
        /// earlier.
        /// </summary>
        static string ip;
        static string port;
        /// <summary>
        /// Only fills the shared host and port and checks neither, so a null or empty value yields
        /// a malformed URL at upload time.
        /// </summary>
        public MES(string IP, string PORT)
        {
            ip = IP;
            port = PORT;
        }
        /// <summary>
          /// http post通信方法
          /// </summary>
          /// <param name="requstUrl">http全路径</param>
          /// <param name="requestParams">post过去的数据<para>请先序列化（如：Json.Encode(requestParams)）</para></param>
          /// <returns></returns>
        public static string HTTPPost(string requstUrl, string requestParams)
        {
            //创建  
            HttpWebRequest hwbReq = (HttpWebRequest)System.Net.WebRequest.Create(requstUrl);

            //设置通讯头  
            hwbReq.Method = "POST";//POST请求  
            hwbReq.ContentType = "application/json";//请求内容的类型:json  
            //将请求参数字符串转换成字节流  
            byte[] dataParams = UTF8Encoding.UTF8.GetBytes(requestParams);
            // Set from the UTF-8 byte count, which is what gets written below, not the character
            // count; each Chinese character in the body counts as three bytes.
            hwbReq.ContentLength = dataParams.Length;
            //获取输入流并写入请求参数  
            using (Stream newStream = hwbReq.GetRequestStream()) //写入参数
            {
                newStream.Write(dataParams, 0, dataParams.Length);
                newStream.Close();
            }
            //发送请求并获取相应回应数据
            HttpWebResponse hwbRes = (HttpWebResponse)hwbReq.GetResponse();
            System.IO.StreamReader streamReader = new System.IO.StreamReader(hwbRes.GetResponseStream(), Encoding.UTF8); //将请求响应结果转换成字符流  
            try
            {
                // Reads the whole reply as UTF-8 text, whatever charset the server declares.
                string requstResult = streamReader.ReadToEnd();//读取请求响应结果  
                return requstResult;
            }
            finally
            {
                // 读取出错时也关闭回应，不占住连接
                hwbRes.Close();
                streamReader.Close();
            }
        }

        #region 数据上传到MES

        // 数据上传到MES
        public string UploadData(MES.MES_IN_Data request)
        {
            // The path is fixed; only the host and port vary, and they come from the static
            // fields.
            string url = $"http://{ip}:{port}/XX/XXX/XXXX";
            string requestparams = JsonConvert.SerializeObject(request);
            SLC1_N.selnoviaLog.Instance.MESDebug("UploadData [IN]Url:" + url);
            SLC1_N.selnoviaLog.Instance.MESDebug("UploadData [IN]data:" + requestparams);
            // The reply is returned unparsed; deciding whether the server accepted the record is
            // left to the caller.
            string res = HTTPPost(url, requestparams);
            SLC1_N.selnoviaLog.Instance.MESDebug("UploadData [IN]return:" + res);
            return (res);
        }

        /// <summary>
        /// Same flow as the inbound overload; only the record type and the [OUT] log prefix differ.
        /// </summary>
        public string UploadData(MES.MES_OUT_Data request)
        {
            string url = $"http://{ip}:{port}/XX/XXX/XXXX";
            string requestparams = JsonConvert.SerializeObject(request);
            SLC1_N.selnoviaLog.Instance.MESDebug("UploadData [OUT]Url:" + url);
            SLC1_N.selnoviaLog.Instance.MESDebug("UploadData [OUT]data:" + requestparams);
            string res = HTTPPost(url, requestparams);
            SLC1_N.selnoviaLog.Instance.MESDebug("UploadData [OUT]return:" + res);
            return (res);
        }
        #endregion

        #region 数据类型
        /// <summary>
        /// 入站数据
        /// </summary>
        public class MES_IN_Data
        {
            /// <summary>
            /// 时间
            /// </summary>
            public string time { get; set; }

            /// <summary>
            /// 设备编码
            /// </summary>
            public string code { get; set; }


            /// <summary>
            /// 整包时间
            /// </summary>
            public string fulltime { get; set; }
            /// <summary>
            /// 气侦测时间
            /// </summary>
            public string balantime { get; set; }
            /// <summary>
            /// 洩漏侦测时间
            /// </summary>
            public string testtime { get; set; }
            /// <summary>
            /// 排气时间
            /// </summary>
            public string exhausttime { get; set; }


        }
        /// <summary>
        /// 出站数据
        /// </summary>
        public class MES_OUT_Data
        {
            /// <summary>
            /// 时间
            /// </summary>
            public string time { get; set; }

            /// <summary>
            /// 设备编码
            /// </summary>
            public string code { get; set; }
            /// <summary>
            /// MES泄漏侦测之结果状态 OK NG
            /// </summary>
            public string result { get; set; }
            /// <summary>
            /// 泄漏测试压力
            /// </summary>
            public string TestPressure { get; set; }
            /// <summary>
            /// 泄漏值
            /// </summary>
            public string LeakValue { get; set; }

        }
        #endregion
    }
}
