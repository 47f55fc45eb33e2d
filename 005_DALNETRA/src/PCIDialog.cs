using System.Collections.Generic;

namespace DALNETRA
{
    /// <summary>
    ///     Interface utilizada para salvar ou restaurar os valores do form
    /// </summary>
    public interface PCIDialog
    {
        /// <summary>
        ///     Crie esta lista com os tipos de controls utilizados no formulário 
        ///     para salvar ou restaurar os valores do formulário
        /// </summary>
        List<Modifier> lstModifier { get; set; }
    }
}
