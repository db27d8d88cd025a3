/*
 * Declares two internal enums: kinds of import and results of handling.
 */
namespace DorsaRel
{
  //DTM使用，不要删除
  internal enum ImportType
  {
    DDF,
    CONFIG,
    DIAG,
  }

  internal enum HandleResult
  {
    success,
    failed,
    errNoData,
  }
}
