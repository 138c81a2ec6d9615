namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Enums;

/// <summary>
/// O lado para o qual a bordadura é deslocada em meia largura do implemento; Close pede o fechamento
/// da bordadura em criação.
/// </summary>
public enum BufferBordadura
{
    SemBuffer,
    BufferEsquerdo,
    BufferDireito,
    Close
}
