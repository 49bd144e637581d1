/*
 * Holds one process-wide copy or cut selection in a static model. SetData replaces it with a fresh
 * model and fills in the edit type, data type, database key and index list. Clear discards it.
 * GetModel returns a copy, so changes to the returned index list do not reach the stored one.
 */
using Editor.Domain.CommEnum;
using System;
using System.Collections.Generic;

namespace Editor.Domain.Common
{
    public class CopyCutPasteHelper
    {
        /// <summary>
        /// 当前复制剪切的数据
        /// </summary>
        private static CopyCutPasteModel model = new CopyCutPasteModel();

        #region Clear
        /// <summary>
        /// 清空数据
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Clear()
        {
            try
            {
                model = new CopyCutPasteModel();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        #endregion

        #region SetData
        /// <summary>
        /// 设置要复制的目标
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetData(CopyCutPasteType aType, EDataType aDataType, DBKey aKey, List<long> aIndex)
        {
            try
            {
                // Starting from a new model keeps indexes from an earlier selection out of the new
                // one. If aIndex is null, AddRange throws after the other three fields are already
                // set, and the error is only logged.
                Clear();
                model.EditType = aType;
                model.DataType = aDataType;
                model.Key = aKey;
                model.Indexs.AddRange(aIndex);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        #endregion
               
        #region GetModel
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static CopyCutPasteModel GetModel()
        {
            CopyCutPasteModel aResult = new CopyCutPasteModel();
            try
            {
                aResult.DataType = model.DataType;
                aResult.EditType = model.EditType;
                // Indexs is copied into a new list, but Key is the same DBKey object as in the
                // stored model, so changing its properties changes the stored selection too.
                aResult.Indexs.AddRange(model.Indexs);
                aResult.Key = model.Key;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }

            return aResult;
        }
        #endregion
    }
}
