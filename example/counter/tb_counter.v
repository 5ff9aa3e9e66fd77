`timescale 1ns/1ns
module tb_counter;
reg clk = 0;
reg rst = 1;
wire [7:0] q;

counter counter(
    .clk(clk),
    .rst(rst),
    .q(q)
);

always #5 clk = ~clk;

initial begin
    $dumpfile("test.lxt2");
    $dumpvars;
    #20  rst = 0;
    #100 $display("count = %d", q);
    $finish;
end
endmodule
